/*
 * Holds the runtime bulk settings, the row batch size and the timeout. It falls back to defaults
 * when no bulk section was configured.
 */
namespace Torderel.Pws.Lug.Bazi.Config
{
    public class RuntimeConfiguration
    {
        public RuntimeConfiguration(RuntimeBulkConfiguration bulk)
        {
            // Bulk is never null. A null argument yields 100 rows and 3600 seconds.
            Bulk = bulk ?? CreateDefaultRuntimeBulkConfiguration();
        }

        public RuntimeBulkConfiguration Bulk { get; }

        private static RuntimeBulkConfiguration CreateDefaultRuntimeBulkConfiguration()
        {
            return new RuntimeBulkConfiguration(Constants.Internals.DefaultBulkSizeInRows, Constants.Internals.DefaultTimeOutInSeconds);
        }
    }

    public class RuntimeBulkConfiguration
    {
        /// <summary>
        /// Values are stored as given, without range checks. Zero or negative values from the XML
        /// are kept.
        /// </summary>
        public RuntimeBulkConfiguration(int batchSizeInRows, int timeoutInSeconds)
        {
            BatchSizeInRows = batchSizeInRows;
            TimeoutInSeconds = timeoutInSeconds;
        }

        /// <summary>
        /// Gets the number of rows to read
        /// </summary>
        /// <returns>The number of rows to read</returns>
        public int BatchSizeInRows { get; } = 100;

        /// <summary>
        /// Gets the timeout in seconds.
        /// </summary>
        /// <returns>The timeout in seconds.</returns>
        public int TimeoutInSeconds { get; } = 60;
    }
}
