/*
 * Runs a package-based export of a database. For each productivity, the caller first asks which
 * packages to save. It then hands over one writable stream per package, and the provider fills
 * each stream with CSV rows or a placeholder and attaches a metadata string. Export parameters,
 * database connections, the progress proxy, configuration and the select-command factory all come
 * from the work item given to the constructor. GetPackagesToSave lists two physical packages per
 * logical package, followed by a closing container entry, and ExportPackages walks the streams in
 * that order. Progress is state shared across calls: each ExportPackages call claims the next
 * productivity's slice, and each stream advances it by a fixed step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.IO;
using Torderel.Pws.Basis.Dbm.Interface.Context;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.BusinessProvider;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent;
using Torderel.Pws.Lug.Bazi.Data;
using Torderel.Pws.Lug.Bazi.Config;
using Torderel.Pws.Lug.Bazi.Dmt.Selectors;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    /// <summary>
    /// Carries the number of rows written for one data package; the result is handed to the
    /// metadata factory.
    /// </summary>
    internal class ExportContentResult
    {
        public long ExportedRows { get; set; }

        /// <summary>
        /// Uses the invariant culture, so 42 rows always prints as "42 rows" whatever the current
        /// locale is.
        /// </summary>
        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} rows", ExportedRows);
    }

    /// <summary>
    /// Provides business functionality for the export.
    /// </summary>
    /// <remarks>Implements the contract <see cref="IPackageBasedExportBusinessProvider"/>.</remarks>
    [CLSCompliant(false)]
    public sealed class ExportBusinessProvider : DisposableBase, IPackageBasedExportBusinessProvider
    {
        /// <summary>
        /// Holds the export parameters stored in the work item under "__ExportParameters__" and the
        /// connection manager for the database. Most methods guard that it exists and is valid
        /// before touching it.
        /// </summary>
        private ManagedBusinessProviderComponent<ExportParameters> BusinessProviderComponent { get; set; }
        /// <summary>
        /// Read from the work item state, so it is null when the work item is null or the entry is
        /// missing or of another type. Every call on it uses ?., so progress reporting is then
        /// simply skipped.
        /// </summary>
        private ProgressProxy Progress { get; }
        /// <summary>
        /// Only consulted for the bulk command timeout; when it is absent, the timeout falls back
        /// to 3600 seconds.
        /// </summary>
        private DbmConfigurationService ConfigurationService { get; }
        private IExportSelectorFactory ExportSelectorFactory { get; }
        /// <summary>
        /// Counts ExportPackages calls. Each call turns the current value into the start of its
        /// progress slice and then increments it, so calls are expected once per productivity, in
        /// order.
        /// </summary>
        private int CurrentProductivityNumber { get; set; }
        /// <summary>
        /// Running progress fraction: set to the start of a productivity's slice in ExportPackages
        /// and raised by one step per exported stream.
        /// </summary>
        private float CurrentProgress { get; set; }
        private int TotalNumberOfProductivities { get; }
        private float ProgressPerPackage { get; }
        private float ProgressPerProductivity { get; }


        [Torderel.Framework.ObjectBuilder.InjectionConstructor]
        public ExportBusinessProvider(Torderel.Framework.WorkItemModel.WorkItem workItem)
        {
            if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
            {
                // The hash code lets the creation and disposal trace entries of the same instance
                // be matched.
                Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Creating a new instance of ExportBusinessProvider #{0}", this.GetHashCode());
            }

            // Parameters are bound at construction; the slice and step values derived below are
            // fixed for the provider's lifetime.
            this.BusinessProviderComponent = new ManagedBusinessProviderComponent<ExportParameters>(workItem, "__ExportParameters__");
            this.Progress = workItem?.State["__Progress__"] as ProgressProxy;
            this.ConfigurationService = workItem?.Services.Get<DbmConfigurationService>();
            this.ExportSelectorFactory = workItem?.Services.Get<IExportSelectorFactory>();

            // Clamped to at least 1, so the division below never divides by zero when no
            // productivities are listed. With 4 productivities, each one gets a 0.25 slice.
            this.TotalNumberOfProductivities = Math.Max(1, this.BusinessProviderComponent?.Parameters?.Productivities?.GetCount() ?? 0);
            this.ProgressPerProductivity = 1.0f / this.TotalNumberOfProductivities;
            // Splits one productivity's slice over the logical packages and halves it for the
            // client and chancery stream of each. With a 0.25 slice and 5 packages, each stream
            // adds 0.25 / 5 / 2 = 0.025.
            this.ProgressPerPackage = this.ProgressPerProductivity / Math.Max(1.0f, (float)(this.BusinessProviderComponent?.Parameters?.Packages?.Count ?? 0)) / 2; // there are two physical packages per logical one
            this.CurrentProgress = 0;
        }

        /// <remarks>This model does not deal with productivities.</remarks>
        public bool ExistsProductivity(Torderel.Framework.ServiceBus.Contracts.Productivity productivity)
        {
            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, productivity))
            {
                // Every non-null productivity is accepted; no lookup is done, and the answer is
                // always true.
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(productivity, nameof(productivity));

                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, true);
                return true;
            }
        }

        public bool IsInRole(Torderel.Framework.ServiceBus.Contracts.Productivity productivity)
        {
            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, productivity))
            {
                // Any non-null productivity counts as being in role; no role data is consulted.
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(productivity, nameof(productivity));

                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, true);
                return true;
            }
        }

        /// <remarks>This model does not need a lock.</remarks>
        public bool RemoveLock(Guid lockingGuid)
        {
            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, lockingGuid))
            {
                // Returns true for any guid, including one never handed out by SetLock.
                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, true);
                return true;
            }
        }

        /// <remarks>This model does not need a lock.</remarks>
        public bool SetLock(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, out Guid lockingGuid)
        {
            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, productivity))
            {
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(productivity, nameof(productivity));

                // A fresh guid is created on every call and not kept anywhere in this class, so it
                // only serves as a token for the caller.
                lockingGuid = Guid.NewGuid();
                if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                {
                    Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "[out] sperrId = {0}", lockingGuid);
                }

                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, true);
                return true;
            }
        }

        public string GetVersion(Torderel.Framework.ServiceBus.Contracts.Productivity productivity)
        {
            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, productivity))
            {
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(productivity, nameof(productivity));
                // The guards throw when the component is missing or invalid; this happens before
                // the compatibility check.
                Torderel.Framework.Diagnostics.Guard.MemberNotNull(this.BusinessProviderComponent, nameof(BusinessProviderComponent));
                Torderel.Framework.Diagnostics.Guard.OperationIsValid(this.BusinessProviderComponent.IsValid);

                // An incompatible productivity is declined by returning null rather than throwing,
                // so callers can skip it.
                if (!Facade.IsCompatibleWith(productivity.CompId, productivity.ProgramNumber))
                {
                    if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                    {
                        Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "The productivity \"{0}\" / \"{1}\" is not known (IsKnown = false) and will not be handled by this export business provider.", productivity.ConsultantNumber, productivity.ClientNumber);
                    }
                    Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, null);
                    return null;
                }
                
                // Taken from the shared export parameters, so every compatible productivity gets
                // the same version string.
                var version = this.BusinessProviderComponent.Parameters.DatabaseVersion;

                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, version);
                return version;
            }
        }

        public string GetClientName(Torderel.Framework.ServiceBus.Contracts.Productivity productivity)
        {
            var productivityComparer = new ProductivityComparer();
            // The cast requires the parameters' list to be a ProductivityCollection, and First
            // throws InvalidOperationException when ProductivityComparer finds no match. Unlike
            // the other members, this one has no null guard or trace.
            var context = ((ProductivityCollection)this.BusinessProviderComponent.Parameters.Productivities).First(p => productivityComparer.Equals(p, productivity));
            return context.GetClientName();
        }

        public IEnumerable<string> GetPackagesToSave(Torderel.Framework.ServiceBus.Contracts.Productivity productivity)
        {
            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, productivity))
            {
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(productivity, nameof(productivity));
                Torderel.Framework.Diagnostics.Guard.MemberNotNull(this.BusinessProviderComponent, nameof(BusinessProviderComponent));
                Torderel.Framework.Diagnostics.Guard.OperationIsValid(this.BusinessProviderComponent.IsValid);

                // Same compatibility check as in GetVersion; the trace records "(NULL)" while the
                // method itself returns null.
                if (!Facade.IsCompatibleWith(productivity.CompId, productivity.ProgramNumber))
                {
                    if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                    {
                        Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "The productivity \"{0}\" / \"{1}\" is not known (IsKnown = false) and will not be handled by this export business provider.", productivity.ConsultantNumber, productivity.ClientNumber);
                    }
                    Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, "(NULL)");
                    return null;
                }

                var execute = new List<string>();
                // The list depends only on the parameters, not on the productivity. For logical
                // packages A and B it yields A client, A chancery, B client, B chancery, then
                // "__Container".
                var shuttleFilePackageNames = GetShuttleFilePackageNames(this.BusinessProviderComponent.Parameters.Packages);
                execute.AddRange(shuttleFilePackageNames);

                if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                {
                    Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "GetPackagesToSave for \"{0}\" / \"{1}\":{2}{3}", productivity.ConsultantNumber, productivity.ClientNumber, Environment.NewLine, String.Join(", ", shuttleFilePackageNames));
                }

                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, execute);
                return execute;
            }
        }

        public void ExportPackages(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, IEnumerable<DataStreamContent> dataStreamContents)
        {
            using (Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, productivity))
            {
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(productivity, nameof(productivity));
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(dataStreamContents, nameof(dataStreamContents));

                // Here an incompatible productivity throws, whereas GetPackagesToSave returns null
                // for it.
                if (!Facade.IsCompatibleWith(productivity.CompId, productivity.ProgramNumber))
                {
                    throw new InvalidOperationException("The productivity can not be handled by this ExportBusinessProvider.");
                }

                var productivityDisplayText = Facade.GetOrdnungsbegriffDisplayText(productivity);

                // Jumps to the start of this productivity's slice and claims the next slot. The
                // first call starts at 0 and the second at ProgressPerProductivity; with 4
                // productivities, that is 0.25.
                this.CurrentProgress = this.ProgressPerProductivity * this.CurrentProductivityNumber++;

                var currentPackageNr = 0.0f;
                // Used only for the progress text; it is 0 when the parameters or their package
                // list are missing.
                var totalPackages = this.BusinessProviderComponent?.Parameters?.Packages?.Count ?? 0;
                foreach (var dataStreamContent in dataStreamContents)
                {
                    // Invalid entries are logged and skipped before any step is taken, so they
                    // advance neither the progress value nor the package counter.
                    if (dataStreamContent == null || String.IsNullOrEmpty(dataStreamContent.PackageName))
                    {
                        if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Critical, "Torderel.Pws.LugW32.Dbm.Critical"))
                        {
                            Torderel.Framework.Diagnostics.Tracer.Critical("Torderel.Pws.LugW32.Dbm.Critical", "A data stream content passed to the export business provider is invalid. It is null or the PackageName is null.");
                        }

                        continue;
                    }

                    var packageName = dataStreamContent.PackageName;

                    this.CurrentProgress += this.ProgressPerPackage;
                    // The counter grows by 0.5 per stream and is truncated for display, because
                    // each logical package has two streams. The texts therefore show 0, 1, 1, 2, 2
                    // and so on; with 5 packages, the eleventh stream (the container) shows 5 of
                    // 5.
                    var dataReaderText = String.Format(System.Globalization.CultureInfo.CurrentUICulture, Resources.ExportProgressText, (int)(currentPackageNr += 0.5f), totalPackages, packageName, productivityDisplayText);
                    this.Progress?.Advance(this.CurrentProgress, dataReaderText);

                    // The stream and the trace scope are disposed after every package. Done is
                    // reached only when the export did not throw, so a failure leaves the scope
                    // unfinished while the exception propagates.
                    using (var streamForPackageExport = dataStreamContent.CreateWritableStream())
                    using (var traceScope = new Torderel.Framework.Diagnostics.RealTimeTracing.TraceScope(BaziComponent.ExportBusinessProviderModule.ExportPackageToStream, packageName, productivity.ConsultantNumber, productivity.ClientNumber))
                    {
                        string metadata;
                        // The container entry added by GetShuttleFilePackageNames is recognised by
                        // name, ignoring case, and gets a placeholder instead of database rows.
                        if (String.Compare(packageName, "__Container", StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            metadata = ExportDummyPackageToStream(packageName, streamForPackageExport);
                        }
                        else
                        {
                            metadata = ExportPackageToStreamByDataReader(productivity, packageName, streamForPackageExport);
                        }

                        // The metadata string travels with the content object back to the caller,
                        // next to the data written into the stream.
                        dataStreamContent.AdditionalMetaInformation = metadata;
                        traceScope.Done();
                    }
                }
            }
        }

        private string ExportDummyPackageToStream(string packageName, Stream destination)
        {
            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, packageName, destination))
            {
                var exportParameters = this.BusinessProviderComponent.Parameters;

                // The placeholder payload is the package name encoded as UTF-8; for "__Container"
                // that is 11 bytes.
                var dummyPackageContent = Encoding.UTF8.GetBytes(packageName);
                destination.Write(dummyPackageContent, 0, dummyPackageContent.Length);

                // Placeholder metadata uses the dummy package description, with no composite
                // package and no row result.
                var metaInformation = MetadataFactory.CreateMetadataForExportPackage(exportParameters, PackageDescription.DummyPackage, null, null);

                if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                {
                    Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "ExportDummyPackageToStream finished.");
                }
                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, metaInformation);

                return metaInformation;
            }
        }

        /// <summary>
        /// Resolves a physical package name to its description and entity, builds the
        /// productivity's select command, streams the result as CSV into destination and returns
        /// the package metadata with the row count. Each failed lookup is traced and thrown as
        /// InvalidOperationException before any query runs.
        /// </summary>
        private string ExportPackageToStreamByDataReader(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, string shuttleFilePackageName, Stream destination)
        {
            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, shuttleFilePackageName, destination))
            {
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(productivity, nameof(productivity));
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNullOrEmptyString(shuttleFilePackageName, nameof(shuttleFilePackageName));
                Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(destination, nameof(destination));

                Torderel.Framework.Diagnostics.Guard.MemberNotNull(this.BusinessProviderComponent, nameof(BusinessProviderComponent));
                Torderel.Framework.Diagnostics.Guard.OperationIsValid(this.BusinessProviderComponent.IsValid);

                var exportParameters = this.BusinessProviderComponent.Parameters;

                var dbConnManager = this.BusinessProviderComponent.Connections;
                var databaseFileName = exportParameters.DatabaseFileName;
                var entityTypeToExportFrom = exportParameters.EntityTypeToExportFrom;

                ExportContentResult exportProvider;

                // The physical name must parse into a composite package; its PackageName is the
                // logical name used for the lookup below.
                if (!(CompositePackage.TryParse(shuttleFilePackageName, out var compositePackage)))
                {
                    if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Critical, "Torderel.Pws.LugW32.Dbm.Critical"))
                    {
                        Torderel.Framework.Diagnostics.Tracer.Critical("Torderel.Pws.LugW32.Dbm.Critical", "Unable to parse the package name \"{0}\" in ExportPackageToStreamByDataReader.", shuttleFilePackageName);
                    }
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.InvariantCulture, "ExportPackageToStreamByDataReader was called with an invalid shuttleFilePackageName parameter. Could not parse an actual CompositePackage from it. The packageName parameter value was: \"{0}\".", shuttleFilePackageName));
                }

                // The lookup is by the parsed logical name, while the error messages report the
                // full physical name.
                var packageDesc = exportParameters.Packages.FindByLogicalName(compositePackage.PackageName);
                if (packageDesc == null)
                {
                    if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Critical, "Torderel.Pws.LugW32.Dbm.Critical"))
                    {
                        Torderel.Framework.Diagnostics.Tracer.Critical("Torderel.Pws.LugW32.Dbm.Critical", "ExportPackageToStreamByDataReader failed. Logical package \"{0}\" was not found in the parameters package description list.", shuttleFilePackageName);
                    }
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "The physical package name for the logical package \"{0}\" was not found.", shuttleFilePackageName));
                }
                if (packageDesc.Entities == null)
                {
                    if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Critical, "Torderel.Pws.LugW32.Dbm.Critical"))
                    {
                        Torderel.Framework.Diagnostics.Tracer.Critical("Torderel.Pws.LugW32.Dbm.Critical", "ExportPackageToStreamByDataReader failed. Logical package \"{0}\" is invalid. The package descriptions has a (NULL) entity collection.", shuttleFilePackageName);
                    }
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "The physical package name for the logical package \"{0}\" is invalid. The entities collection is (NULL).", shuttleFilePackageName));
                }

                // The entity is chosen by the entity type set in the parameters, so the same type
                // is exported from every package.
                var entity = packageDesc.Entities.FindByEntityType(entityTypeToExportFrom);
                if (entity == null)
                {
                    if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Critical, "Torderel.Pws.LugW32.Dbm.Critical"))
                    {
                        Torderel.Framework.Diagnostics.Tracer.Critical("Torderel.Pws.LugW32.Dbm.Critical", "ExportPackageToStreamByDataReader failed. Can not find an entity of type \"{0}\" for the package \"{1}\".", entityTypeToExportFrom, shuttleFilePackageName);
                    }
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.CurrentCulture, "The logical package \"{0}\" does not contains an entity definition for \"{1}\".", shuttleFilePackageName, entityTypeToExportFrom));
                }

                // The connection is looked up by database file name in the component's connection
                // manager and is not disposed here.
                if (false == dbConnManager.TryGet(databaseFileName, out var dbConn))
                {
                    if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Error, "Torderel.Pws.LugW32.Dbm.Error"))
                    {
                        Torderel.Framework.Diagnostics.Tracer.Error("Torderel.Pws.LugW32.Dbm.Critical", "ExportPackageToStreamByDataReader failed. Could not acquire a connection for package \"{0}\". Database file name is \"{1}\".", shuttleFilePackageName, databaseFileName);
                    }
                    throw new InvalidOperationException(String.Format(System.Globalization.CultureInfo.InvariantCulture, "Could not retrieve a connection for \"{0}\".", databaseFileName));
                }

                // The selector is picked by logical package name and entity type and is given the
                // productivity and composite package, so the query can depend on both.
                var selectCommand = GenerateSelectCommand(this.ExportSelectorFactory, packageDesc.LogicalName, entityTypeToExportFrom, productivity, compositePackage, entity);
                if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                {
                    Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "ExportPackageToStreamByDataReader running. Exporting content for package \"{0}\". Generated select command is: {1}", shuttleFilePackageName, selectCommand.CommandText);
                }

                try
                {
                    selectCommand.Connection = dbConn;
                    // Uses the bulk timeout from the runtime configuration, falling back to 3600
                    // seconds when any link in that chain is null.
                    selectCommand.CommandTimeout = this.ConfigurationService?.RuntimeConfiguration?.Bulk?.TimeoutInSeconds ?? Bazi.Constants.Internals.DefaultTimeOutInSeconds;
                    exportProvider = ExportContentsToStream(destination, selectCommand);
                }
                catch (Exception ex)
                {
                    // Failures are logged with the database file and command text, and the
                    // original exception is rethrown, so no metadata is created for a failed
                    // package.
                    Torderel.Framework.Diagnostics.Tracer.Error("Torderel.Pws.LugW32.Dbm.Error", "ExportPackageToStreamByDataReader failed. Exporting content for package \"{0}\" failed. Used connection to database file \"{1}\". Used select command: {2}", shuttleFilePackageName, databaseFileName, selectCommand.CommandText);
                    Torderel.Framework.Diagnostics.Tracer.ErrorException("Torderel.Pws.LugW32.Dbm.Error", ex);
                    throw;
                }

                // The row count from the export feeds the metadata together with this package's
                // description and composite package.
                var metaInformation = MetadataFactory.CreateMetadataForExportPackage(exportParameters, packageDesc, compositePackage, exportProvider);

                if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                {
                    Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "ExportPackageToStreamByDataReader finished successfully.");
                }
                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, metaInformation);

                return metaInformation;
            }
        }
        
        private ExportContentResult ExportContentsToStream(Stream destination, SqlCommand selectCommand)
        {
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(destination, nameof(destination));
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(selectCommand, nameof(selectCommand));

            using (var method = Torderel.Framework.Diagnostics.Tracer.TraceMethod(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, destination, selectCommand.CommandText))
            {
                var res = new ExportContentResult();

                using (var dataReader2Stream = new DataReader2StreamBase())
                {
                    // SequentialAccess makes the reader stream columns in order instead of
                    // buffering whole rows, and SingleResult limits it to the first result set.
                    using (var dataReader = selectCommand.ExecuteReader(System.Data.CommandBehavior.SequentialAccess | System.Data.CommandBehavior.SingleResult)) // Specify CommandBehavior to limit results
                    {
                        dataReader2Stream.WriteCsv(dataReader, destination);
                    }

                    // RowCount is read after the reader is closed but before the converter is
                    // disposed.
                    res.ExportedRows = dataReader2Stream.RowCount;
                }

                Torderel.Framework.Diagnostics.Tracer.SetMethodReturnValue(method, res);
                return res;
            }
        }

        private static SqlCommand GenerateSelectCommand(IExportSelectorFactory exportSelectorFactory, string logicalName, string entityType, Torderel.Framework.ServiceBus.Contracts.Productivity productivity, CompositePackage compositePackage, DatabaseEntityDescription entity)
        {
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(exportSelectorFactory, nameof(exportSelectorFactory));
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(productivity, nameof(productivity));
            Torderel.Framework.Diagnostics.Guard.ArgumentNotNull(compositePackage, nameof(compositePackage));

            // A null logical name, entity type or entity is not checked here and goes straight to
            // the factory and selector.
            return exportSelectorFactory.Create(logicalName, entityType).GenerateSelectCommand(productivity, compositePackage, entity);
        }

        private static List<string> GetShuttleFilePackageNames(PackageDescriptionCollection packages)
        {
            var packageNames = new List<string>();

            foreach (var package in packages)
            {
                var logicalPackageName = package.LogicalName;

                // Each logical package yields two physical names, client data then chancery data.
                // This is why ExportPackages steps its progress and counter by halves.
                var clientPackage = new CompositePackage(logicalPackageName, CompositePackageType.ClientData);
                var chancery = new CompositePackage(logicalPackageName, CompositePackageType.ChanceryData);

                packageNames.Add(clientPackage.CreateShuttleFilePackageName());
                packageNames.Add(chancery.CreateShuttleFilePackageName());
            }

            // The container entry always comes last, even when there are no packages, so the list
            // is never empty.
            packageNames.Add("__Container");

            return packageNames;
        }

        protected override void Dispose(bool disposing)
        {
            if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
            {
                Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Disposing ExportBusinessProvider #{0}", this.GetHashCode());
            }

            // Only traces; the actual disposal is left to the base class.
            base.Dispose(disposing);
        }
    }
}
