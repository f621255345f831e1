/*
 * Copies the rows of every package's table from a source database into a target database, keeping
 * only rows whose objectId falls in the base range or in a chosen client's range. Execute stores
 * the parameters and a progress proxy that OnRunStarted later reads, then calls Run. OnRunStarted
 * validates the parameters, fetches both connections and hands over to StreamEntities.
 * StreamEntities walks the packages and owns the progress state. For each package, the middle
 * StreamEntity resolves the source and target tables. The innermost StreamEntity builds the
 * filtered SELECT and bulk-copies its reader into the target table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.Bazi.Config;
using Torderel.Pws.Lug.Bazi.Contracts;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dbm
{
    /// <summary>
    /// A work item to stream the contents of one database into another one.
    /// </summary>
    internal sealed class StreamDatabaseWorkItem : WorkItem
    {
        /// <summary>
        /// Traces the hash code so that this entry can be matched with the one Dispose writes for
        /// the same instance.
        /// </summary>
        public StreamDatabaseWorkItem()
        {
            if (Tracer.ShouldTrace(Level.Verbose, Components.Dbm))
            {
                Tracer.Verbose(Components.Dbm, @"Creating a new instance of StreamDatabaseWorkItem #{0}", GetHashCode());
            }
        }

        /// <summary>
        /// Injected through the Dependency attribute; GetConnections dereferences it without a null
        /// check.
        /// </summary>
        [Dependency]
        public DatabaseConnectionManager Connections { get; set; }

        /// <summary>
        /// Stays null until Execute sets it, which is why ValidateParameters starts with a null
        /// check.
        /// </summary>
        private StreamDatabaseParameters Parameters { get; set; }

        private ProgressProxy Progress { get; set; }

        /// <summary>
        /// Entry point for the whole copy; Parameters and Progress must be set before Run because
        /// OnRunStarted uses both.
        /// </summary>
        public void Execute(StreamDatabaseParameters parameters)
        {
            using (var traceScope = new TraceScope(BaziComponent.FacadeModule.Stream, "Stream"))
            using (Tracer.TraceMethod(Level.Verbose, Components.Dbm, this, parameters))
            {
                Guard.ArgumentNotNull(parameters, nameof(parameters));
                
                Parameters = parameters;
                Progress = new ProgressProxy(parameters.ProgressBarUpdater);

                Run();
                // This is reached only if Run returns normally; on an exception the scope is
                // disposed without being marked done.
                traceScope.Done();
            }
        }

        /// <inheritdoc />
        protected override void OnRunStarted()
        {
            using (Tracer.TraceMethod(Level.Verbose, Components.Dbm, this))
            {
                base.OnRunStarted();

                // Validation comes first because GetConnections reads the file names without
                // checking them.
                ValidateParameters(Parameters);

                // The source is fetched first, so a bad source file name throws before the target
                // is tried.
                GetConnections(Parameters, out var sourceConnection, out var targetConnection);

                var sourceEntityType = Parameters.EntityTypeToStreamFrom;
                var targetEntityType = Parameters.EntityTypeToStreamTo;

                // The service may be absent, in which case a null configuration flows on and the
                // bulk copy gets a null Bulk setting.
                var configurationService = Services.Get<DbmConfigurationService>();
                var runtimeConfiguration = configurationService?.RuntimeConfiguration;

                if (Tracer.ShouldTrace(Level.Verbose, Components.Dbm))
                {
                    Tracer.Verbose(
                        Components.Dbm,
                        @"Streaming database contents from ""{0}"" to ""{1}"". Stream from entity types ""{2}"" to ""{3}"".",
                        Parameters.SourceDatabaseFileName,
                        Parameters.TargetDatabaseFileName,
                        Parameters.EntityTypeToStreamFrom,
                        Parameters.EntityTypeToStreamTo);
                }

                StreamEntities(
                    Progress,
                    runtimeConfiguration,
                    sourceConnection,
                    targetConnection,
                    Parameters.Packages,
                    sourceEntityType,
                    targetEntityType,
                    Parameters);
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (Tracer.ShouldTrace(Level.Verbose, Components.Dbm))
            {
                Tracer.Verbose(Components.Dbm, @"Disposing StreamDatabaseWorkItem #{0}", GetHashCode());
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Streams the packages in collection order, giving each package an equal share of the
        /// progress bar.
        /// </summary>
        private static void StreamEntities(
            ProgressProxy progress,
            RuntimeConfiguration runtimeConfiguration,
            SqlConnection sourceConnection,
            SqlConnection targetConnection,
            ICollection<PackageDescription> packageDescriptions,
            string sourceEntityType,
            string targetEntityType,
            StreamDatabaseParameters parameters)
        {
            using (Tracer.TraceMethod(
                Level.Verbose,
                Components.Dbm,
                null,
                sourceConnection,
                targetConnection,
                packageDescriptions,
                sourceEntityType,
                targetEntityType))
            {
                Guard.ArgumentNotNull(sourceConnection, nameof(sourceConnection));
                Guard.ArgumentNotNull(targetConnection, nameof(targetConnection));
                Guard.ArgumentNotNull(packageDescriptions, nameof(packageDescriptions));
                Guard.ArgumentNotNull(parameters, nameof(parameters));

                // A float is used so that the division on the progress line yields a fraction and
                // not an integer quotient.
                var currentPackage = 0.0f;
                var packageCount = packageDescriptions.Count;

                // These locals are captured by the callback below, so bulk-copy events always
                // format with the template of the package being copied at that moment.
                var currentProgressWithoutRowPart = 0.0f;
                string currentProgressMessageTemplate = null;
                string currentProgressMessageTemplateWithRows = null;

                // A positive row count uses the template that has a row placeholder; zero uses the
                // plain template. Both report the same fraction, so rows change only the text and
                // never the bar position.
                Action<long> progressAdvanceCallback = (rowCount) =>
                {
                    if (rowCount > 0)
                    {
                        var message = string.Format(
                            CultureInfo.CurrentCulture,
                            currentProgressMessageTemplateWithRows,
                            rowCount);

                        progress?.Advance(currentProgressWithoutRowPart, message);
                    }
                    else
                    {
                        progress?.Advance(currentProgressWithoutRowPart, currentProgressMessageTemplate);
                    }
                };

                foreach (var currentDescription in packageDescriptions)
                {
                    // Null entries are skipped but still count in packageCount, and they do not
                    // advance currentPackage.
                    if (currentDescription == null)
                    {
                        continue;
                    }
                    
                    // currentPackage has not yet been incremented here, so with 4 packages the
                    // first one is shown with index 0.
                    currentProgressMessageTemplate = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.CopyProgressText,
                        (int)currentPackage,
                        packageCount,
                        currentDescription.LogicalName);

                    // The literal "{0}" passed as an argument survives this first format, leaving
                    // a placeholder that the callback later fills with the row count.
                    currentProgressMessageTemplateWithRows = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.CopyProgressTextWithRows,
                        (int)currentPackage,
                        packageCount,
                        currentDescription.LogicalName,
                        "{0}");

                    // The post-increment gives the fraction done before this package. With 4
                    // packages the values are 0, 0.25, 0.5 and 0.75, and the bar never reaches 1
                    // inside this loop.
                    currentProgressWithoutRowPart = (currentPackage++ / packageCount);

                    // Shows the package as started before any rows arrive.
                    progressAdvanceCallback(0);

                    StreamEntity(
                        progressAdvanceCallback,
                        runtimeConfiguration,
                        sourceConnection,
                        targetConnection,
                        parameters,
                        currentDescription,
                        sourceEntityType,
                        targetEntityType);

                    // Appending the suffix to the plain template and reporting with zero rows
                    // replaces the last row-count message with a completion message for this
                    // package.
                    currentProgressMessageTemplate += (@" - " + Resources.ProgressCompleteSuffix);
                    
                    progressAdvanceCallback(0);
                }
            }
        }

        /// <summary>
        /// Finds the source and target table descriptions for one package by their entity types,
        /// then copies between them.
        /// </summary>
        private static void StreamEntity(
            Action<long> onRowsStreamedCallback,
            RuntimeConfiguration runtimeConfiguration,
            SqlConnection sourceConnection,
            SqlConnection targetConnection,
            StreamDatabaseParameters parameters,
            PackageDescription packageDescription,
            string sourceEntityType,
            string targetEntityType)
        {
            using (Tracer.TraceMethod(
                Level.Verbose,
                Components.Dbm,
                null,
                sourceConnection,
                targetConnection,
                packageDescription,
                sourceEntityType,
                targetEntityType))
            {
                Guard.ArgumentNotNull(sourceConnection, nameof(sourceConnection));
                Guard.ArgumentNotNull(targetConnection, nameof(targetConnection));
                Guard.ArgumentNotNull(packageDescription, nameof(packageDescription));

                // Only blank or whitespace types are rejected here, although the message mentions
                // the Unknown member.
                if (string.IsNullOrWhiteSpace(sourceEntityType))
                {
                    throw new ArgumentOutOfRangeException(
                        nameof(sourceEntityType),
                        $"The {nameof(sourceEntityType)} parameters must not be {nameof(TechnicalEntityType)}.{nameof(TechnicalEntityType.Unknown)}");
                }

                if (string.IsNullOrWhiteSpace(targetEntityType))
                {
                    throw new ArgumentOutOfRangeException(
                        nameof(targetEntityType),
                        $"The {nameof(targetEntityType)} parameters must not be {nameof(TechnicalEntityType)}.{nameof(TechnicalEntityType.Unknown)}");
                }

                // Either lookup may return null; the nulls are checked only after the trace so
                // that the trace shows which table was missing.
                var sourceEntity = packageDescription.Entities.FindByEntityType(sourceEntityType);
                var targetEntity = packageDescription.Entities.FindByEntityType(targetEntityType);

                if (Tracer.ShouldTrace(Level.Verbose, Components.Dbm))
                {
                    Tracer.Verbose(
                        Components.Dbm,
                        @"Streaming contents of entity ""{0}"" from ""{1}"".""{2}"" to ""{3}"".""{4}"".",
                        packageDescription.LogicalName,
                        sourceEntity?.Schema,
                        sourceEntity?.TableName,
                        targetEntity?.Schema,
                        targetEntity?.TableName);
                }

                if (sourceEntity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            @"No entity type for ""{0}"" found in package ""{1}"" (entity was supposed to be used as a source).",
                            sourceEntityType,
                            packageDescription.LogicalName));
                }
                
                if (targetEntity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            @"No entity type for ""{0}"" found in package ""{1}"" (entity was supposed to be used as a target).",
                            targetEntityType,
                            packageDescription.LogicalName));
                }

                StreamEntity(
                    onRowsStreamedCallback,
                    runtimeConfiguration,
                    sourceConnection,
                    targetConnection,
                    parameters,
                    sourceEntity,
                    targetEntity);
            }
        }

        /// <summary>
        /// Copies the rows of one table, restricted to the base object-id range plus one range per
        /// productivity, with a single bulk copy.
        /// </summary>
        private static void StreamEntity(
            Action<long> onRowsStreamedCallback,
            RuntimeConfiguration runtimeConfiguration,
            SqlConnection sourceConnection,
            SqlConnection targetConnection,
            StreamDatabaseParameters parameters,
            DatabaseEntityDescription sourceEntity,
            DatabaseEntityDescription targetEntity)
        {
            using (Tracer.TraceMethod(
                Level.Verbose,
                Components.Dbm,
                null,
                sourceConnection,
                targetConnection,
                sourceEntity,
                targetEntity))
            {
                Guard.ArgumentNotNull(sourceConnection, nameof(sourceConnection));
                Guard.ArgumentNotNull(targetConnection, nameof(targetConnection));
                Guard.ArgumentNotNull(sourceEntity, nameof(sourceEntity));
                Guard.ArgumentNotNull(targetEntity, nameof(targetEntity));

                var sourceEntityName = DatabaseUtilities.GenerateDatabaseEntityName(sourceEntity);
                var targetEntityName = DatabaseUtilities.GenerateDatabaseEntityName(targetEntity);

                // The cast runs before the try block, so a Productivities value of another runtime
                // type throws InvalidCastException without the wrapping message.
                var productivities = ((IEnumerable<Torderel.Framework.ServiceBus.Contracts.Productivity>)((ProductivityCollection)parameters.Productivities)).ToList();

                // The base range is always included, and each productivity adds an OR clause with
                // numbered parameters. With two productivities the WHERE clause becomes "objectId
                // between @lowerObjectId and @upperObjectId or objectId between @lowerObjectId0
                // and @upperObjectId0 or objectId between @lowerObjectId1 and @upperObjectId1".
                var selectCommand = DatabaseUtilities.GenerateSelectCommand(sourceEntityName) + " where objectId between @lowerObjectId and @upperObjectId";

                for (int i = 0; i < productivities.Count(); i++)
                {
                    selectCommand = selectCommand + " or objectId between @lowerObjectId" + i.ToString() + " and @upperObjectId" + i.ToString();
                }

                SqlCommand sourceCommand = null;
                SqlDataReader sourceReader = null;
                SqlBulkCopy bulkCopy = null;
                try
                {
                    using (sourceCommand = new SqlCommand(
                        selectCommand,
                        sourceConnection))
                    {
                        // The base range is client number 0. The loop below must use the same
                        // indexes as the clause loop above, or the command would have undeclared
                        // parameters.
                        ObjectIdBoundary boundaries = DatabaseUtilities.RetrieveObjectIdBoundaries(0);
                        sourceCommand.Parameters.AddWithValue("@lowerObjectId", boundaries.LowerBoundary);
                        sourceCommand.Parameters.AddWithValue("@upperObjectId", boundaries.UpperBoundary);
                        for (int i = 0; i < productivities.Count(); i++ )
                        {
                            ObjectIdBoundary productivityBoundaries = DatabaseUtilities.RetrieveObjectIdBoundaries(productivities[i].ClientNumber);
                            sourceCommand.Parameters.AddWithValue("@lowerObjectId" + i.ToString(), productivityBoundaries.LowerBoundary);
                            sourceCommand.Parameters.AddWithValue("@upperObjectId" + i.ToString(), productivityBoundaries.UpperBoundary);
                        }
                        // SequentialAccess makes the reader return columns strictly in order,
                        // which is the forward-only way the bulk copy consumes it.
                        sourceReader = sourceCommand.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.SequentialAccess);

                        // no rows -> nothing to do...
                        if (!sourceReader.HasRows)
                        {
                            // Returning here still runs the finally block, so the command and the
                            // reader are released.
                            return;
                        }

                        // TableLock takes a bulk-update lock on the target table for the duration
                        // of the copy.
                        using (bulkCopy = DatabaseUtilities.CreateBulkCopy(
                            runtimeConfiguration?.Bulk,
                            targetConnection,
                            SqlBulkCopyOptions.TableLock,
                            null))
                        {
                            // SqlBulkCopy raises this event only when NotifyAfter is above zero.
                            // RowsCopied is the running total for this copy, and the callback
                            // shows it as the package's row count.
                            bulkCopy.SqlRowsCopied += (sender, args) => onRowsStreamedCallback?.Invoke(args.RowsCopied);

                            bulkCopy.DestinationTableName = targetEntityName;
                            // Reads the source reader to its end and writes every row to the
                            // destination table.
                            bulkCopy.WriteToServer(sourceReader);
                            bulkCopy.Close();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure inside the try, including SQL errors, is rewrapped with both
                    // table names and both database names. The original exception is kept as the
                    // inner exception.
                    throw new InvalidOperationException(
                        string.Format(
                            CultureInfo.InvariantCulture,
                            @"Error while streaming the contents from entity ""{0}"" to ""{1}"". (source database name = ""{2}"", target database name = ""{3}"")",
                            sourceEntityName,
                            targetEntityName,
                            sourceConnection.Database,
                            targetConnection.Database),
                        ex);
                }
                finally
                {
                    // The using blocks already dispose the command and the bulk copy. The reader
                    // has no using block, so this finally is what releases it on success, on the
                    // early return and on failure.
                    sourceCommand.SafeDispose();
                    sourceReader.SafeDispose();
                    bulkCopy.SafeDispose();
                }
            }
        }

        /// <summary>
        /// Gets one connection per database file name from the injected manager and throws if
        /// either cannot be obtained.
        /// </summary>
        private void GetConnections(
            StreamDatabaseParameters parameters,
            out SqlConnection sourceConnection,
            out SqlConnection targetConnection)
        {
            var sourceDatabaseFileName = parameters.SourceDatabaseFileName;
            var targetDatabaseFileName = parameters.TargetDatabaseFileName;

            if (!Connections.TryGetOnce(
                sourceDatabaseFileName,
                out sourceConnection))
            {
                targetConnection = null;

                throw new InvalidOperationException(
                    @"Unable to retrieve a sql server source connection. Please check if the source database file name is correct.");
            }

            if (!Connections.TryGetOnce(
                targetDatabaseFileName,
                out targetConnection))
            {
                throw new InvalidOperationException(
                    @"Unable to retrieve a sql server target connection. Please check if the source database file name is correct.");
            }
        }

        /// <summary>
        /// An empty Packages collection passes this check and results in nothing being streamed.
        /// The file names are checked with IsNullOrEmpty, so whitespace-only names get through
        /// here.
        /// </summary>
        private static void ValidateParameters(StreamDatabaseParameters parameters)
        {
            if (parameters == null ||
                string.IsNullOrWhiteSpace(parameters.EntityTypeToStreamFrom) ||
                string.IsNullOrWhiteSpace(parameters.EntityTypeToStreamTo) ||
                parameters.Packages == null ||
                string.IsNullOrEmpty(parameters.SourceDatabaseFileName) ||
                string.IsNullOrEmpty(parameters.TargetDatabaseFileName))
            {
                throw new InvalidOperationException(
                    @"The StreamDatabaseParameters are invalid. Please check if the properties of the parameters are set, if the connection strings are valid and the entity types are known.");
            }
        }
    }
}
