/*
 * Checks a search slot in two ways: one test polls an initialised slot in the same process for
 * proposals, and the other two drive LugW32.exe by writing lex- commands to its standard input. A
 * search counts as started only if its term shows up in a text file of started searches in the
 * build folder.
 */
using System;
using System.IO;
using System.Threading;
using Torderel.Pws.Lug.LugManagedExtension;
using Xunit;

namespace Lug.Tests
{
    /// <summary>022: the search slot over the search-product stand-in.</summary>
    public class LexInformSearchSlotTests
    {
        /// <summary>
        /// The file is read again on every access and gives an empty string when it does not exist,
        /// so a test that expects no entry also passes before any search was ever recorded.
        /// </summary>
        private static string Searches => File.Exists(Path.Combine(Programs.Folder, "Torderel.Lexinform.Searches.txt")) ? File.ReadAllText(Path.Combine(Programs.Folder, "Torderel.Lexinform.Searches.txt")) : string.Empty;

        [Fact]
        public void InitialisedSlotGivesProposalsForText()
        {
            var slot = new LexInformSearchSlot();
            slot.Initialise(1, "P0000000");

            var proposals = string.Empty;
            // Proposals can arrive after initialisation, so this polls every 100 ms up to 100
            // times, about ten seconds, and stops at the first non-empty answer.
            for (var i = 0; i < 100 && proposals.Length == 0; i++)
            {
                Thread.Sleep(100);
                proposals = slot.GetProposalList("lohnst", 1, "P0000000");
            }

            Assert.Equal("Lohnsteuer\nLohnsteuerbescheinigung\nLohnsteuerklasse\n", proposals);
        }

        [Fact]
        public void SearchWaitsForInitialisationAndIsStarted()
        {
            // A hyphen-free GUID makes the term unique, so a match in the shared searches file can
            // only come from this run.
            var term = Guid.NewGuid().ToString("N");

            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty, "lex-init 3 P0000000\nlex-search " + term + " LuG 3 P0000000 12.1 1001 42\n");

            Assert.True(exitCode == 0, output);
            // The recorded line is tab-separated and its order differs from the command's: the
            // slot number 3 moves to just after 12.1.
            Assert.Contains(term + "\tLuG\t12.1\t3\t1001\t42", Searches);
        }

        [Fact]
        public void UninitialisedSlotGivesNoProposalsAndStartsNoSearch()
        {
            var term = Guid.NewGuid().ToString("N");

            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty, "lex-proposals Lohn 1 P9999999\nlex-search " + term + " LuG 1 P9999999 12.1 1001 42\n");

            Assert.True(exitCode == 0, output);
            // The proposal list is empty, and the search is still reported as handed on even
            // though the term is never recorded.
            Assert.EndsWith("proposals:\nsearch handed on\n", output);
            Assert.DoesNotContain(term, Searches);
        }
    }
}
