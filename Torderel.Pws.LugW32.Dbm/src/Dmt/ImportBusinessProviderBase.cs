/*
 * Imports the data streams of one productivity after another into the database and updates a
 * shared progress bar as it goes. Import(ProductivityContent) sets the package counters that
 * CurrentProgress reads. It then sends each stream through Import(Productivity,
 * DataStreamContent), which obtains metadata, checks the version and content type, and dispatches
 * to the ASC or CSV handler through a table keyed by content type. The CSV handler picks the
 * target entity type, which configuration may override, and passes schema and table to the derived
 * class. It also records ChanceryData packages per parameters object so they run only once. Lock,
 * commit and rollback return fixed answers here; derived classes supply texts, error reactions and
 * the actual writing.
 */
namespace Torderel.Pws.Lug.Bazi.Dmt
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.ServiceBus.Contracts;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Pws.Basis.Dbm.Interface.DataSvc.BusinessProvider;
    using Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent;
    using Torderel.Pws.Lug.Bazi.Config;
    using Torderel.Pws.Lug.Bazi.Data;

    /// <summary>
    /// TParameters instances are the keys of the only-once bookkeeping, so their equality decides
    /// which imports count as going to the same target.
    /// </summary>
    public abstract class ImportBusinessProviderBase<TParameters> : DisposableBase, IPackageBasedImportBusinessProvider
        where TParameters : class
    {
        /// <summary>
        /// ASC and CSV handlers share this signature so that a single table lookup can select
        /// either one; the first argument receives row counts for progress messages.
        /// </summary>
        private delegate void ImportDelegate(
            Action<long> onRowsStreamedCallback,
            Productivity productivity,
            PackageMetadata packageMetadata,
            DataStreamContent content);

        /// <summary>
        /// Package types listed here are imported at most once per parameters object;
        /// AlreadyImported and CompleteImportProcess consult this list through
        /// MustBeImportOnlyOnce.
        /// </summary>
        private static readonly CompositePackageType[] ExclusivePackageTypes =
            new[] { CompositePackageType.ChanceryData };

        /// <summary>
        /// Guards ExclusivelyImportedPackages; SyncRoot exposes the same object so callers can take
        /// the same lock.
        /// </summary>
        private readonly object syncRoot = new object();

        [InjectionConstructor]
        protected ImportBusinessProviderBase(WorkItem workItem, string workItemParameterStateKey)
        {
            BusinessProviderComponent = new ManagedBusinessProviderComponent<TParameters>(workItem, workItemParameterStateKey);

            // Keys are stored lower-cased, and the lookup in Import lower-cases the package
            // content type too, so "csv", "CSV" and "Csv" all reach the same handler.
            ImportsByContentTypes.Add(
                "ASC".ToLowerInvariant(),
                ExtractAscContent);

            ImportsByContentTypes.Add(
                    "CSV".ToLowerInvariant(),
                    ImportCsvContent);

            // A missing work item, a missing "__Progress__" entry or a value of another type
            // leaves Progress null, and every later progress update is then skipped through the
            // null-conditional call.
            Progress = workItem?.State["__Progress__"] as ProgressProxy;
            ConfigurationService = workItem?.Services?.Get<DbmConfigurationService>();
            // With no configuration service this still produces an empty table, so the forced
            // entity type lookup simply finds nothing.
            ImportConfigurationByLogicalName = CreateImportConfigurationLookupTable(ConfigurationService?.ImportConfiguration);
        }

        protected abstract float NumberOfProductivities { get; }
        protected abstract string ImportSourcePath { get; }
        protected abstract string EntityTypeToImport { get; }
        protected abstract string TracingPrefix { get; }

        /// <summary>
        /// Worked example: with 4 productivities each share is 0.25; after one finished
        /// productivity and 2 of 5 packages of the current one, the value is 2/5*0.25 + 1*0.25 =
        /// 0.35. Math.Max keeps a productivity with no packages from dividing by zero.
        /// </summary>
        protected float CurrentProgress =>
            (NumberOfImportedPackagesOfCurrentProductivity / Math.Max(1, NumberOfPackagesOfCurrentProductivity) * ProgressPartPerProductivity) +
                (NumberOfImportedProductivities * ProgressPartPerProductivity);

        /// <summary>
        /// The counters are floats so that the division in CurrentProgress is not integer division;
        /// Import casts them to int only for the message text.
        /// </summary>
        private float NumberOfImportedProductivities { get; set; } = 0;

        private float NumberOfPackagesOfCurrentProductivity { get; set; } = 0;

        private float NumberOfImportedPackagesOfCurrentProductivity { get; set; } = 0;

        /// <summary>
        /// Each productivity's share of the 0 to 1 progress range.
        /// </summary>
        private float ProgressPartPerProductivity => 1f / NumberOfProductivities;

        private Dictionary<string, ImportDelegate> ImportsByContentTypes { get; } =
            new Dictionary<string, ImportDelegate>();

        /// <summary>
        /// For each parameters object, holds the names of once-only packages that have already been
        /// imported for it; access it only under syncRoot.
        /// </summary>
        private Dictionary<TParameters, HashSet<string>> ExclusivelyImportedPackages { get; } =
            new Dictionary<TParameters, HashSet<string>>();

        public object SyncRoot => this.syncRoot;

        private ProgressProxy Progress { get; }

        internal DbmConfigurationService ConfigurationService { get; }

        protected ManagedBusinessProviderComponent<TParameters> BusinessProviderComponent { get; private set; }
        protected Dictionary<string, ImportPackageConfiguration> ImportConfigurationByLogicalName { get; }

        /// <summary>
        /// Keys are upper-cased logical names so that lookups ignore case. Null configuration, a
        /// null package list and null entries contribute nothing. A later entry with the same name
        /// replaces an earlier one.
        /// </summary>
        private static Dictionary<string, ImportPackageConfiguration> CreateImportConfigurationLookupTable(ImportConfiguration importConfiguration)
        {
            Dictionary<string, ImportPackageConfiguration> result = new Dictionary<string, ImportPackageConfiguration>();
            if (importConfiguration != null)
            {
                if (importConfiguration.Packages != null)
                {
                    foreach (ImportPackageConfiguration packageConfiguration in importConfiguration.Packages)
                    {
                        if (packageConfiguration?.LogicalName != null)
                        {
                            result[CreateKeyForImportConfigurationLookup(packageConfiguration?.LogicalName)] = packageConfiguration;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Both building and querying the lookup table must use this same normalisation, or
        /// configured names would not be found.
        /// </summary>
        private static string CreateKeyForImportConfigurationLookup(string logicalPackageName)
        {
            return logicalPackageName?.ToUpperInvariant();
        }

        /// <summary>
        /// Returns the first forced entry whose EntityType matches entityTypeToImport, ignoring
        /// case, and only for metadata version 3.0 or later. Null means no override and the default
        /// entity type stays.
        /// </summary>
        private static ForcedImportEntityTypeConfiguration FindForcedImportConfigurationEntityType(Dictionary<string, ImportPackageConfiguration> importPackageConfigurationByLogicalName, PackageMetadata packageMetadata, string entityTypeToImport)
        {
            if (packageMetadata?.MetadataVersion.IsVersionGreaterThanOrEquals("3.0") == true)
            {
                ImportPackageConfiguration packageConfiguration = null;
                if (importPackageConfigurationByLogicalName.TryGetValue(CreateKeyForImportConfigurationLookup(packageMetadata.PackageDescription.LogicalName), out packageConfiguration))
                {
                    if (packageConfiguration != null)
                    {
                        if (packageConfiguration.ForcedImportEntityTypes != null)
                        {
                            foreach (var configuredForcedImportEntityTypeConfiguration in packageConfiguration.ForcedImportEntityTypes)
                            {
                                if (configuredForcedImportEntityTypeConfiguration != null)
                                {
                                    if (configuredForcedImportEntityTypeConfiguration.EntityType?.ToUpperInvariant() == entityTypeToImport.ToUpperInvariant())
                                    {
                                        return configuredForcedImportEntityTypeConfiguration;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Always answers false once the argument check passes.
        /// </summary>
        public bool ExistsProductivity(Productivity productivity)
        {
            using (IMethodTrace trace = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, productivity))
            {
                Guard.ArgumentNotNull(productivity, nameof(productivity));
                Tracer.SetMethodReturnValue(trace, false);
                return false;
            }
        }

        /// <summary>
        /// Always answers true once the argument check passes.
        /// </summary>
        public bool IsInRole(Productivity productivity)
        {
            using (IMethodTrace trace = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, productivity))
            {
                Guard.ArgumentNotNull(productivity, nameof(productivity));
                Tracer.SetMethodReturnValue(trace, true);
                return true;
            }
        }

        /// <summary>
        /// The guid is ignored, because SetLock keeps no lock state that would need releasing.
        /// </summary>
        public bool RemoveLock(Guid lockingGuid)
        {
            using (IMethodTrace trace = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, lockingGuid))
            {
                Tracer.SetMethodReturnValue(trace, true);
                return true;
            }
        }

        /// <summary>
        /// Hands out a new guid on every call and keeps no record of it; the guid is only logged at
        /// verbose level.
        /// </summary>
        public bool SetLock(Productivity productivity, out Guid lockingGuid)
        {
            using (IMethodTrace trace = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, productivity))
            {
                Guard.ArgumentNotNull(productivity, nameof(productivity));

                lockingGuid = Guid.NewGuid();

                if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                {
                    Tracer.Verbose(
                        "Torderel.Pws.LugW32.Dbm",
                        FormattableStringFactory.Create("[{0}] [out] sperrId = {1}", TracingPrefix, lockingGuid).AsCultureInvariant());
                }

                Tracer.SetMethodReturnValue(trace, true);
                return true;
            }
        }

        public void Import(ProductivityContent productivityContent)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, productivityContent))
            {
                Guard.ArgumentNotNull(productivityContent, nameof(productivityContent));

                // The counters must be set before the package loop, because every progress message
                // during the loop divides by them.
                this.NumberOfPackagesOfCurrentProductivity = productivityContent.DataStreamContents.Count;
                this.NumberOfImportedPackagesOfCurrentProductivity = 0;

                var productivity = productivityContent.Productivity;
                Import(productivity, productivityContent.DataStreamContents);
                // Incremented only after all packages are done, so the finished productivity is
                // counted as a full share in CurrentProgress.
                NumberOfImportedProductivities++;
            }
        }

        public void Commit(Productivity productivity)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, productivity))
            {
                Guard.ArgumentNotNull(productivity, nameof(productivity));
            }
        }

        public void Rollback(Productivity productivity)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, productivity))
            {
                Guard.ArgumentNotNull(productivity, nameof(productivity));
            }
        }

        private void Import(Productivity productivity, IList<DataStreamContent> contents)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, productivity, contents))
            {
                Guard.ArgumentNotNull(contents, nameof(contents));

                // Null entries are skipped and not counted. Any entry that Import(content) returns
                // from normally is counted, including skipped containers and packages with missing
                // metadata, so progress still reaches the end of the productivity.
                foreach (var content in contents)
                {
                    if (content != null)
                    {
                        if (Tracer.ShouldTrace(Level.Information, "Torderel.Pws.LugW32.Dbm"))
                        {
                            Tracer.Information(
                                "Torderel.Pws.LugW32.Dbm",
                                FormattableStringFactory.Create(
                                    "[{0}] Importing contents for package \"{1}\" [{2}].",
                                    TracingPrefix,
                                    content.PackageName,
                                    content.StreamIndex).AsCultureInvariant());
                        }

                        Import(productivity, content);
                        NumberOfImportedPackagesOfCurrentProductivity++;
                    }
                }
            }
        }

        private void Import(Productivity productivity, DataStreamContent content)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, this, productivity, content))
            {
                Guard.ArgumentNotNull(content, nameof(content));

                // Built once per package from the counter values as they stand before this package
                // is counted, e.g. 2 of 5 while the third package is running.
                var currentProgressMessageTemplate =
                    string.Format(CultureInfo.CurrentCulture, Resources.CommonProgressText,
                        (int)NumberOfImportedPackagesOfCurrentProductivity,
                        (int)NumberOfPackagesOfCurrentProductivity,
                        GetImportProgressText(productivity, content));

                // The literal "{0}" is passed as an argument, so the first formatting leaves a
                // placeholder behind; advanceProgress fills it later with the row count.
                var currentProgressMessageTemplateWithRows =
                    string.Format(CultureInfo.CurrentCulture, Resources.CommonProgressTextWithRows,
                        (int)NumberOfImportedPackagesOfCurrentProductivity,
                        (int)NumberOfPackagesOfCurrentProductivity,
                        GetImportProgressText(productivity, content),
                        "{0}");


                // A row count above zero selects the row template. Zero selects the plain
                // template, which is used before and after the handler runs.
                Action<long> advanceProgress = rowCount =>
                {
                    if (rowCount > 0)
                    {
                        var currentProgressMessage = string.Format(CultureInfo.CurrentCulture, currentProgressMessageTemplateWithRows, rowCount);
                        this.Progress?.Advance(this.CurrentProgress, currentProgressMessage);
                    }
                    else
                    {
                        this.Progress?.Advance(this.CurrentProgress, currentProgressMessageTemplate);
                    }
                };

                // The container entry carries no data to import and is skipped with only a trace;
                // the caller still counts it.
                if (string.CompareOrdinal(content.PackageName, "__Container") == 0)
                {
                    if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                    {
                        Tracer.Verbose(
                            "Torderel.Pws.LugW32.Dbm",
                            FormattableStringFactory.Create(
                                "[{0}] Skipping {1}.",
                                TracingPrefix,
                                "__Container").AsCultureInvariant());
                    }

                    return;
                }

                // Metadata that cannot be deserialized falls back to
                // TryCreateUsingLegacyInformation, which only yields something for ".dmt" sources.
                PackageMetadata packageMetadata = MetadataFactory.Deserialize<PackageMetadata>(content.AdditionalMetaInformation);
                if (packageMetadata == null)
                {
                    packageMetadata = TryCreateUsingLegacyInformation();
                }

                if (packageMetadata == null)
                {
                    OnMissingPackageMetadata(productivity, content);
                    return;
                }

                // Checked before the handler lookup, so a package from a newer metadata version
                // never reaches a handler even when its content type is known.
                if (SupportsVersion(packageMetadata) == false)
                {
                    OnUnsupportedPackageMetadata(productivity, content, packageMetadata);
                    return;
                }

                if (this.ImportsByContentTypes.TryGetValue(packageMetadata.PackageContentType.ToLowerInvariant(), out var importDelegate) == false)
                {
                    OnInvalidPackageContentType(productivity, content, packageMetadata);
                    return;
                }

                // Shows the plain message before any rows arrive, since the handler may report row
                // counts only later or not at all.
                advanceProgress(0);

                importDelegate(advanceProgress, productivity, packageMetadata, content);

                // The lambda captures this variable rather than its value, so the appended suffix
                // appears in the final advanceProgress call.
                currentProgressMessageTemplate = currentProgressMessageTemplate + " - " + Resources.ProgressCompleteSuffix;
                advanceProgress(0);
            }
        }

        /// <summary>
        /// Ermittelt ggf. reichhaltige Metadaten auf Basis von V1.0-Metadaten.
        /// </summary>
        /// <returns>Die zu verwendenden Metadaten. <c>null</c> wenn zu berücksichtigenden Metadaten nicht abgeleitet werden können.</returns>
        private PackageMetadata TryCreateUsingLegacyInformation()
        {
            // Wegen DMT-Kompatibilität auf "3.1" setzen.
            return this.ImportSourcePath?.EndsWith(".dmt", StringComparison.OrdinalIgnoreCase) == true
                ? new PackageMetadata { PackageContentType = "ASC", MetadataVersion = "3.1" }
                : null;
        }

        /// <summary>
        /// ASC content goes straight to the derived class, with no only-once check and no entity
        /// type resolution.
        /// </summary>
        private void ExtractAscContent(Action<long> onRowsStreamedCallback, Productivity productivity, PackageMetadata packageMetadata, DataStreamContent content)
        {
            OnImportAscContent(onRowsStreamedCallback, productivity, packageMetadata, content);
        }

        private void ImportCsvContent(Action<long> onRowsStreamedCallback, Productivity productivity, PackageMetadata packageMetadata, DataStreamContent content)
        {
            using (Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", this, productivity, packageMetadata, content))
            {
                Guard.ArgumentNotNull(productivity, nameof(productivity));
                Guard.ArgumentNotNull(packageMetadata, nameof(packageMetadata));
                Guard.ArgumentNotNull(content, nameof(content));

                // Without parameters there is no import target, so the package is skipped
                // silently, and nothing is recorded as imported.
                var parameters = this.BusinessProviderComponent?.Parameters;
                if (parameters == null)
                {
                    return;
                }

                // The check comes before any description or entity lookup, so a repeated
                // ChanceryData package is reported through OnPackageAlreadyImported and never
                // written twice.
                if (this.AlreadyImported(parameters, packageMetadata, content.PackageName))
                {
                    OnPackageAlreadyImported(productivity, content);
                    return;
                }

                var packageDescription = packageMetadata.PackageDescription;
                if ((packageDescription?.Entities) == null)
                {
                    OnPackageDescriptionMissing(productivity, content);
                    return;
                }

                // Einige customizings sehen für PbE-Package keine Import in den Ziel-EntityType vor, da sie den PbE-Inhalt auf andere EntityTypes aufteilen wollen.
                // Damit die Liefersoftware nicht weiter zu Pflege von entsprechenden "weichen" PbE-Packages angehalten werden muss, geschieht das Aufteilen auf die vom Customizing bestimmten Ziel-EntityTypes weiterhin
                // hier in Service-Bus.
                var entityTypeToImport = this.EntityTypeToImport;
                // For metadata 3.0 or later, a configured forced entry can redirect the package to
                // another entity type. Example: a configuration that forces entity type "A" to "B"
                // makes this import look up "B" in the package description.
                if (packageMetadata?.MetadataVersion.IsVersionGreaterThanOrEquals("3.0") == true)
                {
                    var forcedImportEntityTypeConfiguration =
                        FindForcedImportConfigurationEntityType(this.ImportConfigurationByLogicalName, packageMetadata, entityTypeToImport);

                    if (forcedImportEntityTypeConfiguration != null)
                    {
                        entityTypeToImport = forcedImportEntityTypeConfiguration.ForcedEntityType;
                    }
                }

                // The target must be described inside the package itself; an override naming an
                // entity type the package lacks ends in OnPackageEntityTypeToImportMissing.
                var entityTypeToImportDescription = packageDescription.Entities.FindByEntityType(entityTypeToImport);
                if (entityTypeToImportDescription == null)
                {
                    OnPackageEntityTypeToImportMissing(productivity, content);
                    return;
                }

                if (Tracer.ShouldTrace(Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
                {
                    Tracer.Verbose(
                        "Torderel.Pws.LugW32.Dbm",
                        FormattableStringFactory.Create(
                            "[{0}] The packages was written using meta data version \"{1}\"",
                            TracingPrefix,
                            packageMetadata.MetadataVersion).AsCultureInvariant());
                }

                var schema = entityTypeToImportDescription.Schema;
                var tableName = entityTypeToImportDescription.TableName;
                // The generated entity name is what the derived class receives for writing,
                // alongside the raw schema and table.
                var databaseEntityName = DatabaseUtilities.GenerateDatabaseEntityName(entityTypeToImportDescription);

                if (Tracer.ShouldTrace(Level.Information, "Torderel.Pws.LugW32.Dbm"))
                {
                    Tracer.Information(
                        "Torderel.Pws.LugW32.Dbm",
                        FormattableStringFactory.Create(
                            "[{0}] Processing package \"{1}\" [{2}] using \"{3}\" as target entity (Schema/Table [{4}].[{5}])",
                            TracingPrefix,
                            content.PackageName,
                            content.StreamIndex,
                            entityTypeToImportDescription.EntityType,
                            entityTypeToImportDescription.Schema,
                            entityTypeToImportDescription.TableName).AsCultureInvariant());
                }

                OnImportCsvContent(
                    onRowsStreamedCallback,
                    parameters,
                    productivity,
                    packageMetadata,
                    packageDescription,
                    schema,
                    tableName,
                    databaseEntityName,
                    content);

                // The package is recorded only after OnImportCsvContent returns; if that call
                // throws, the package is not marked and a later attempt is not refused.
                this.CompleteImportProcess(parameters, packageMetadata, content.PackageName);
            }
        }

        /// <summary>
        /// Ermittelt, ob exklusiv zu importierende Pakete bereits importiert worden sind. Wird verwendet um sicherzustellen, dass z.B. ein komplettes PbE-Datapacket
        /// nur einmal angewendet wird.
        /// </summary>
        /// <param name="parameters">Parameter, die bestimmen, wo ein Paket importiert werden soll.</param>
        /// <param name="packageMetadata">Metadaten zum Paket.</param>
        /// <param name="packageName">Name des Pakets.</param>
        /// <returns><c>true</c>, wenn das Paket exklusiv ist und bereits importiert.</returns>
        private bool AlreadyImported(TParameters parameters, PackageMetadata packageMetadata, string packageName)
        {
            // The lock is taken again inside GetExclusivePackages; C# lock is re-entrant for the
            // same thread, so the nesting does not block. The check also creates an empty set for
            // parameters not seen before.
            if (MustBeImportOnlyOnce(packageMetadata))
            {
                lock (this.syncRoot)
                {
                    HashSet<string> exclusivePackages = GetExclusivePackages(parameters);
                    return exclusivePackages.Contains(packageName);
                }
            }

            return false;
        }

        /// <summary>
        /// Vervollständigt ggf. Informationen dazu, welche exklusiven Pakete bereits importiert worden sind. Wird verwendet um sicherzustellen, dass z.B. ein komplettes PbE-Datapacket
        /// nur einmal angewendet wird.
        /// </summary>
        /// <param name="parameters">Parameter, die bestimmen, wohin ein Paket importiert wird.</param>
        /// <param name="packageMetadata">Metadaten zum Paket.</param>
        /// <param name="packageName">Name des Pakets.</param>
        private void CompleteImportProcess(TParameters parameters, PackageMetadata packageMetadata, string packageName)
        {
            // Must pair with AlreadyImported on the same parameters object and package name;
            // otherwise the only-once rule has no effect.
            if (MustBeImportOnlyOnce(packageMetadata))
            {
                lock (this.syncRoot)
                {
                    HashSet<string> exclusivePackages = GetExclusivePackages(parameters);
                    exclusivePackages.Add(packageName);
                }
            }
        }

        /// <summary>
        /// Array.IndexOf returns -1 for absent values, so any type other than ChanceryData counts
        /// as repeatable.
        /// </summary>
        private static bool MustBeImportOnlyOnce(PackageMetadata packageMetadata)
        {
            return Array.IndexOf(ExclusivePackageTypes, packageMetadata.PackageType) >= 0;
        }

        /// <summary>
        /// Creates the set lazily on first use, so callers always get a non-null set that lives in
        /// the dictionary and whose additions therefore persist.
        /// </summary>
        private HashSet<string> GetExclusivePackages(TParameters parameters)
        {
            HashSet<string> exclusivePackages;
            lock (this.syncRoot)
            {
                if (this.ExclusivelyImportedPackages.TryGetValue(parameters, out exclusivePackages) == false)
                {
                    this.ExclusivelyImportedPackages.Add(parameters, exclusivePackages = new HashSet<string>());
                }
            }

            return exclusivePackages;
        }

        /// <inherit/>
        public bool SupportsVersion(PackageMetadata metadata)
        {
            // Null metadata is rejected. Otherwise the result is true when "3.1" is at least the
            // requested version, e.g. "3.0" and "3.1" pass while "3.2" fails.
            using (IMethodTrace trace = Tracer.TraceMethod(Level.Verbose, "Torderel.Pws.LugW32.Dbm", TracingPrefix, null, metadata))
            {
                if (metadata == null)
                {
                    return false;
                }

                string requestedMetadataVersion = metadata.MetadataVersion;

                bool result = "3.1".IsVersionGreaterThanOrEquals(requestedMetadataVersion);
                Tracer.SetMethodReturnValue(trace, result);
                return result;
            }
        }

        /// <summary>
        /// Each of these hooks is called instead of importing the stream; afterwards Import returns
        /// normally and processing continues with the next stream.
        /// </summary>
        protected abstract void OnMissingPackageMetadata(Productivity productivity, DataStreamContent content);

        protected abstract void OnUnsupportedPackageMetadata(Productivity productivity, DataStreamContent content, PackageMetadata packageMetadata);

        protected abstract void OnInvalidPackageContentType(Productivity productivity, DataStreamContent content, PackageMetadata packageMetadata);

        protected abstract void OnPackageAlreadyImported(Productivity productivity, DataStreamContent content);

        protected abstract void OnPackageDescriptionMissing(Productivity productivity, DataStreamContent content);

        protected abstract void OnPackageEntityTypeToImportMissing(Productivity productivity, DataStreamContent content);

        /// <summary>
        /// The returned text is embedded in both progress templates for the package.
        /// </summary>
        protected abstract string GetImportProgressText(Productivity productivity, DataStreamContent content);

        protected abstract void OnImportAscContent(Action<long> onRowsStreamedCallback, Productivity productivity, PackageMetadata packageMetadata, DataStreamContent content);

        /// <summary>
        /// Called only after the only-once check and the target resolution have passed; when it
        /// returns, the package is recorded as imported.
        /// </summary>
        protected abstract void OnImportCsvContent(
            Action<long> onRowsStreamedCallback,
            TParameters parameters,
            Productivity productivity,
            PackageMetadata packageMetadata,
            PackageDescription packageDescription,
            string schema,
            string tableName,
            string databaseEntityName,
            DataStreamContent content);

        /// <summary>
        /// After disposal the handler table is empty, so any further Import call ends in
        /// OnInvalidPackageContentType.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                this.ImportsByContentTypes?.Clear();
                this.ExclusivelyImportedPackages?.Clear();

                this.BusinessProviderComponent?.Dispose();
            }
        }
    }
}
