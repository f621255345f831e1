namespace ArchivInterface.Enums
{
    /// <summary>
    /// Return code to indicate the success of running the <see cref="DataExportManager">DataExportManager</see>.
    /// </summary>
    public enum DataExportReturnCode
    {
        /// <summary>
        /// Indicates that the export is successful.
        /// </summary>
        Ok,

        /// <summary>
        /// Indicates that the user canceled.
        /// </summary>
        Cancel,

        /// <summary>
        /// Indicates that there was a problem.
        /// </summary>
        Error,

        /// <summary>
        /// Indicates that the export is successful, as the export API names it.
        /// </summary>
        OK = Ok
    }
}
