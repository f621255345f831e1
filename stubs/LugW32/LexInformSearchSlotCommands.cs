/*
 * Host commands of 022 (search slot): the native program creates the COM object LexInformSearchSlot once, lets it
 * initialise, asks it for proposals while the user types and starts a search; each command makes one of these calls
 * with the typed words and prints what comes back.
 */
using System;
using Torderel.Pws.Lug.LugManagedExtension;

namespace LugW32
{
    internal static partial class Program
    {
        private static LexInformSearchSlot searchSlot;

        private static LexInformSearchSlot SearchSlot => searchSlot ?? (searchSlot = new LexInformSearchSlot());

        [Command("lex-init", "<portal id> <component id> - starts initialising the search slot")]
        private static void LexInit(string[] args)
        {
            SearchSlot.Initialise(short.Parse(args[0]), args[1]);
            Console.WriteLine("initialising");
        }

        [Command("lex-proposals", "<text> <portal id> <component id> - the search proposals for a text")]
        private static void LexProposals(string[] args)
        {
            Console.Write("proposals:\n" + SearchSlot.GetProposalList(args[0], short.Parse(args[1]), args[2]));
        }

        [Command("lex-search", "<term> <program name> <portal id> <component id> <program version> <consultant> <client> - starts a search")]
        private static void LexSearch(string[] args)
        {
            SearchSlot.SimpleSearch(args[0], args[1], short.Parse(args[2]), args[3], args[4], int.Parse(args[5]), int.Parse(args[6]));
            Console.WriteLine("search handed on");
        }
    }
}
