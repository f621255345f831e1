/*
 * Holds state for a single request. FreePersonnelNumbers stays null until a caller assigns a list.
 */
using System.Collections.Generic;
namespace Torderel.Pws.Lug.DataExchange
{
    internal class RequestState
    {
        #region Properties

        public IList<int> FreePersonnelNumbers { get; set; }

        #endregion Properties

        #region Constructors

        public RequestState()
        {
        }
        #endregion Constructors
    }
}
