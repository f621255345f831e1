namespace ArchivInterface.DataExport
{
    /// <summary>
    /// Interface to run a DataExport.
    /// </summary>
    public interface IDataExportManager
    {
        /// <summary>
        /// Start the DataExport.
        /// </summary>
        /// <param name="communicator">Class which retrieves data from the prepared environment.</param>
        /// <returns></returns>
        DataExportResult Run(ICommunicator communicator);
    }
}
