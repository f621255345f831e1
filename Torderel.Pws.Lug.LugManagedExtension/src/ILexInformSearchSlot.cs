/*
 * Declares the COM contract: start loading for a portal and component, get newline-separated
 * suggestions, and start a full search with consultant and client numbers.
 */
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.LugManagedExtension
{
    [ComVisible(true)]
    public interface ILexInformSearchSlot
    {
        void Initialise(short portalId, string componentId);
        string GetProposalList(string searchText, short portalId, string componentId);
        void SimpleSearch(string searchTerm, string programName, short portalId, string componentId, string programVersion, int consultantNumber, int clientNumber);
    }
}
