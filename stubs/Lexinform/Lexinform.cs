/*
 * Stand-in for the info-search product, which can't be had here: its plug-in registers a proposal-list manager,
 * whose proposals are the words of the word list Torderel.Lexinform.Words.txt (beside this assembly) that begin
 * with the typed text, and a starter, which records each search it is asked to start as a line of
 * Torderel.Lexinform.Searches.txt beside this assembly instead of opening the product.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Lexinform.Contracts;

namespace Torderel.Lexinform.Contracts
{
    public interface ISearchSlotProposalListManager
    {
        short CurrentPortalId { set; }

        IEnumerable<string> GetProposalList(string searchText);
    }

    public interface ISimpleStarter
    {
        Task StartLexinformAsync(string searchTerm, string programName, string programVersion, short portalId, int consultantNumber, int clientNumber);
    }
}

namespace Torderel.Lexinform.Connect
{
    public class LexinformPlugIn : IPlugIn
    {
        private readonly WorkItem workItem;

        public LexinformPlugIn(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        internal static string Folder => Path.GetDirectoryName(typeof(LexinformPlugIn).Assembly.Location);

        public void Connect()
        {
            this.workItem.Services.Add<ISearchSlotProposalListManager>(new SearchSlotProposalListManager());
            this.workItem.Services.Add<ISimpleStarter>(new SimpleStarter());
        }

        public void Disconnect()
        {
        }
    }

    public class SearchSlotProposalListManager : ISearchSlotProposalListManager
    {
        public short CurrentPortalId { get; set; }

        public IEnumerable<string> GetProposalList(string searchText)
        {
            return File.ReadAllLines(Path.Combine(LexinformPlugIn.Folder, "Torderel.Lexinform.Words.txt"))
                       .Where(w => w.Length > 0 && w.StartsWith(searchText, StringComparison.CurrentCultureIgnoreCase)).ToList();
        }
    }

    public class SimpleStarter : ISimpleStarter
    {
        public Task StartLexinformAsync(string searchTerm, string programName, string programVersion, short portalId, int consultantNumber, int clientNumber)
        {
            var search = string.Join("\t", searchTerm, programName, programVersion, portalId, consultantNumber, clientNumber);
            lock (typeof(SimpleStarter))
            {
                File.AppendAllText(Path.Combine(LexinformPlugIn.Folder, "Torderel.Lexinform.Searches.txt"), search + Environment.NewLine);
            }

            return Task.CompletedTask;
        }
    }
}
