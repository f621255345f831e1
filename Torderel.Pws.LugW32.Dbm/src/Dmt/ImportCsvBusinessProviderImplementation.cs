/*
 * Chooses and runs the routine that bulk-copies a CSV data stream into a SQL table.
 * GetImplementation selects a routine by metadata version. The 3.0 routine forwards to the 1.0
 * one, so both currently read and write identically. The routine wraps the stream in a CSV reader
 * for the target schema and table, copies the rows with SqlBulkCopy and passes running row counts
 * to the callback.
 */
namespace Torderel.Pws.Lug.Bazi.Dmt
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using Torderel.Framework.Diagnostics;
    using Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent;
    using Torderel.Pws.Lug.Bazi.Config;
    using Torderel.Pws.Lug.Bazi.Data;

    public static class ImportCsvBusinessProviderImplementation
    {
        public static ImportCsvDataStreamAction GetImplementation(PackageMetadata packageMetadata)
        {
            // Metadata version 3.0 or later selects the 3.0 routine; null metadata or any older
            // version gets the 1.0 routine.
            if (packageMetadata?.MetadataVersion.IsVersionGreaterThanOrEquals("3.0") == true)
            {
                return ImportData_StartingWithV3_0;
            }

            return ImportData_StartingWithV1_0;
        }

        private static void ImportData_StartingWithV1_0(
            Action<long> onRowsStreamedCallback,
            RuntimeConfiguration runtimeConfiguration,
            PackageMetadata packageMetadata,
            SqlConnection connection,
            string schema,
            string tableName,
            string databaseEntityName,
            DataStreamContent content)
        {
            Stream contentStream = content.CreateReadableStream();
            try
            {
                using (DataReader2StreamBase dataReader = new DataReader2StreamBase())
                {
                    // Applies only when the logical name starts with "K1002" (compared upper-cased),
                    // DatabaseVersion parses as 882 or more, and the metadata is below 3.1. In that
                    // case column index 20 of every row is set to null after it is read. A non-numeric
                    // DatabaseVersion fails TryParse and leaves rows unchanged.
                    if (packageMetadata.PackageDescription.LogicalName.ToUpperInvariant().StartsWith("K1002") &&
                        int.TryParse(packageMetadata.DatabaseVersion, out int databaseVersion) &&
                        databaseVersion >= 882 &&
                        packageMetadata.MetadataVersion.IsVersionGreaterThanOrEquals("3.1") == false)
                    {
                        dataReader.PostReadRowHandler = (IDictionary<int, object> row) => row[20] = null;
                    }

                    // This is a trace entry only; reading is the same for versions below 2.0.
                    if (packageMetadata.MetadataVersion.IsVersionGreaterThanOrEquals("2.0") == false && Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                    {
                        Tracer.Verbose(
                            "Torderel.Pws.LugW32.Dbm",
                            "Using NO headline for import");
                    }

                    using (IDataReader ioDataReader = dataReader.ReadCsv(contentStream, connection, null, connection.Database, schema, tableName))
                    {
                        // TableLock makes SqlBulkCopy take a bulk update lock on the destination table
                        // for the duration of the copy.
                        using (var sqlBulkCopy = DatabaseUtilities.CreateBulkCopy(runtimeConfiguration?.Bulk, connection, SqlBulkCopyOptions.TableLock, null))
                        {
                            // RowsCopied is a running total, which the progress text shows directly.
                            // SqlBulkCopy raises this event only when its NotifyAfter is above zero.
                            sqlBulkCopy.SqlRowsCopied +=
                                (sender, e) =>
                                {
                                    onRowsStreamedCallback?.Invoke(e.RowsCopied);
                                };

                            // The destination is the generated database entity name, not the raw
                            // schema and table pair given to the reader.
                            sqlBulkCopy.DestinationTableName = databaseEntityName;
                            sqlBulkCopy.WriteToServer(ioDataReader);
                            sqlBulkCopy.Close();
                        }
                    }
                }
            }
            finally
            {
                // The stream is released only after the reader and bulk copy that consume it have been
                // disposed.
                contentStream.SafeDispose();
            }
        }

        /// <summary>
        /// Kept as a separate entry point so that GetImplementation can branch by version; its
        /// behaviour currently matches the 1.0 routine.
        /// </summary>
        private static void ImportData_StartingWithV3_0(
            Action<long> onRowsStreamedCallback,
            RuntimeConfiguration runtimeConfiguration,
            PackageMetadata packageMetadata,
            SqlConnection connection,
            string schema,
            string tableName,
            string databaseEntityName,
            DataStreamContent content)
        {
            ImportData_StartingWithV1_0(onRowsStreamedCallback, runtimeConfiguration, packageMetadata, connection, schema, tableName, databaseEntityName, content);
        }
    }
}
