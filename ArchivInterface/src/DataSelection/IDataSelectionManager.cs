/*
 * A contract for the data selection step: Run takes the data tables of one selection key set and
 * returns them as a list once they have been moved to their new location.
 */
using System.Collections.Generic;
using System.Data;

namespace ArchivInterface.DataSelection
{
    public interface IDataSelectionManager
    {
        
        /// <summary>
        /// Runs the data selection manager.
        /// </summary>
        /// <param name="keySet">The current key set.</param>
        /// <param name="dataTables">The tables to be moved and returned.</param>
        /// <returns>A list of data tables moved to the new location and the previous location.</returns>
        IList<DataTable> Run(IDataSelectionKeySet keySet, IEnumerable<DataTable> dataTables);
    }
}
