/*
 * Collects static helpers for building SQL text and bulk-copy objects: bracket-quoted entity
 * names, plain select and delete statements, per-client object id ranges, and SqlBulkCopy
 * instances whose batch size and timeout come from a runtime configuration or fall back to
 * defaults.
 */
using System.Data.SqlClient;
using Torderel.Framework.Diagnostics;
using Torderel.Pws.Lug.Bazi.Config;

namespace Torderel.Pws.Lug.Bazi.Data
{
    /// <summary>
    /// Utility functions for the database queries.
    /// </summary>
    public static class DatabaseUtilities
    {
        /// <summary>
        /// Used as a multiplier so that a client can be identified using its <see cref="IClientRequest.ClientNumber"/> (i.e. LNR).
        /// </summary>
        public const long ObjectIdMultiplier = 1000000000000L;

        /// <summary>
        /// Maximum number of objects (i.e. forms, documents) that can be stored for each client.
        /// </summary>
        private const long MaximumObjectIdsPerClient = 999999999999L;

        /// <summary>
        /// entityName is inserted verbatim, so it must already be quoted, for example by
        /// GenerateDatabaseEntityName. With no where clause, the statement deletes every row.
        /// </summary>
        public static string GenerateDeleteCommand(string entityName)
        {
            return "delete from " + entityName;
        }

        /// <summary>
        /// As with the delete command, the name is appended as given; only null is rejected.
        /// </summary>
        public static string GenerateSelectCommand(string entityName)
        {
            Guard.ArgumentNotNull(entityName, "entityName");
            return "select * from " + entityName;
        }

        /// <summary>
        /// Computes the boundaries that are allowed for objects saved by the given client.
        /// </summary>
        /// <param name="clientNumber">Number of client (i.e. LNR)</param>
        /// <returns>Object identifiers</returns>
        public static ObjectIdBoundary RetrieveObjectIdBoundaries(int clientNumber)
        {
            // The multiplier is a long, so clientNumber is widened before multiplying. Example:
            // client 3 gives 3 * 1,000,000,000,000 = 3,000,000,000,000.
            var objectIdBoundary = new ObjectIdBoundary
            {
                ClientNumber = clientNumber,
                LowerBoundary = clientNumber * ObjectIdMultiplier
            };

            // Adding 999,999,999,999 makes an inclusive range ending one below the next client's
            // start: client 3 ends at 3,999,999,999,999 and client 4 starts at 4,000,000,000,000,
            // so neighbouring ranges do not overlap.
            objectIdBoundary.UpperBoundary = objectIdBoundary.LowerBoundary + MaximumObjectIdsPerClient;

            return objectIdBoundary;
        }

        /// <summary>
        /// Generates a name that can be used to reference the given entity.
        /// </summary>
        /// <param name="entity">Database entity</param>
        /// <returns>Name for qualified entity</returns>
        public static string GenerateDatabaseEntityName(DatabaseEntityDescription entity)
        {
            Guard.ArgumentNotNull(entity, "entity");
            return GenerateDatabaseEntityName(entity.Schema, entity.TableName);
        }

        /// <summary>
        /// Generates a name that can be used to reference a database entity (i.e. table, view).
        /// </summary>
        /// <param name="schema">Name of schema that owns the table (maybe null or empty)</param>
        /// <param name="tableName">Name of table to reference</param>
        /// <returns>Qualified name for database table</returns>
        public static string GenerateDatabaseEntityName(string schema, string tableName)
        {
            Guard.ArgumentNotNull(tableName, "tableName");

            // Each part is wrapped in brackets with every ] doubled, so a bracket inside a name
            // cannot end the quoted name early. Example: schema "dbo" and table "a]b" give
            // [dbo].[a]]b]; a null or empty schema gives just [a]]b].
            return string.IsNullOrEmpty(schema)
                        ? "[" + tableName.Replace("]", "]]") + "]"
                        : "[" + schema.Replace("]", "]]") + "].[" + tableName.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Helper function to create a SqlBulkCopy instance and set its default options.
        /// </summary>
        public static SqlBulkCopy CreateBulkCopy(RuntimeBulkConfiguration bulkConfiguration, SqlConnection targetConnection, SqlBulkCopyOptions options, SqlTransaction transaction)
        {
            // A null configuration falls back to 100 rows per batch and a 3600-second timeout.
            // NotifyAfter equals the batch size, so SqlRowsCopied is raised once for each
            // batch-size number of rows. The connection and transaction are passed through
            // unchanged, so the copy runs inside the caller's transaction.
            return new SqlBulkCopy(targetConnection, options, transaction)
            {
                NotifyAfter = bulkConfiguration?.BatchSizeInRows ?? Constants.Internals.DefaultBulkSizeInRows,
                BatchSize = bulkConfiguration?.BatchSizeInRows ?? Constants.Internals.DefaultBulkSizeInRows,
                BulkCopyTimeout = bulkConfiguration?.TimeoutInSeconds ?? Constants.Internals.DefaultTimeOutInSeconds,
                // Stream the rows instead of buffering the whole source data set.
                EnableStreaming = true
            };
        }
    }
}
