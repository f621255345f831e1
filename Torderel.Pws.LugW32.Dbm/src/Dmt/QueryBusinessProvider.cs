/*
 * Runs the generic package import flow only to inspect packages, without writing data. Each
 * package visited records its content type, its description and metadata, or an error into a
 * QueryResult. That QueryResult is placed in the work item's State under QueryResultDsKey, where
 * the caller can read it after the run. ImportSourcePath and EntityTypeToImport are fixed so the
 * base class's generic handling can run.
 */
using System;

using Torderel.DBMpro.Interface;

using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.ObjectBuilder;

using Torderel.Pws.Lug.Bazi.Contracts;
using Torderel.Pws.Basis.Dbm.Interface.Services.Contracts;

using SysIO = System.IO;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    public class QueryBusinessProvider : ImportBusinessProviderBase<ExportParameters>
    {
        protected override string TracingPrefix
        {
            get
            {
                return Constants.QueryTopicPostfix;
            }
        }

        protected override float NumberOfProductivities
        {
            get
            {
                // Counts 0 when the component, its parameters or its productivity list is null.
                return this.BusinessProviderComponent?.Parameters?.Productivities?.GetCount() ?? 0;
            }
        }

        // Add to use the generic part in this class
        protected override string ImportSourcePath
        {
            get { return string.Empty; }
        }

        // Add to use the generic part in this class
        protected override string EntityTypeToImport
        {
            get { return EntityType.Productive.ToString(); }
        }

        protected QueryResult QueryResult { get; }

        #region ctor

        [InjectionConstructor]
        public QueryBusinessProvider(WorkItem workItem)
            : base(workItem, Constants.ExportParametersDsKey)
        {
            if (workItem == null)
            {
                throw new ArgumentNullException("workItem");
            }

            if (Tracer.ShouldTrace(Level.Verbose, DbmConstants.DbmTopic))
            {
                Tracer.Verbose(DbmConstants.DbmTopic, "Creating a new instance of ImportBusinessProvider #{0}", this.GetHashCode());
            }

            // QueryResult has only a getter, so it can be set only here. The same object is
            // published in State, which is why the callbacks below write into it in place.
            workItem.State[Constants.QueryResultDsKey] = this.QueryResult = new QueryResult();
        }

        #endregion

        protected override void OnImportAscContent(Action<long> onRowsStreamedCallback, Torderel.Framework.ServiceBus.Contracts.Productivity productivity, PackageMetadata packageMetadata, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content)
        {
            // Do nothing. Only Metadata is needed
            using (Tracer.TraceMethod(Level.Verbose, DbmConstants.DbmTopic, this, productivity, packageMetadata, content))
            {
                // ASC content overrides any type recorded before, and ASC packages are not added
                // to Packages.
                this.QueryResult.PackageContentType = Constants.AscContent;
            }
        }

        /// <summary>
        /// The type is set to CSV only if nothing was set yet. Once any ASC package is seen, the
        /// result therefore stays ASC: ASC then CSV gives ASC, and CSV then ASC also gives ASC.
        /// </summary>
        protected override void OnImportCsvContent(Action<long> onRowsStreamedCallback, ExportParameters parameters, Torderel.Framework.ServiceBus.Contracts.Productivity productivity, PackageMetadata packageMetadata, PackageDescription packageDescription, string schema, string tableName, string databaseEntityName, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content)
        {
            // Do nothing. Only Metadata is needed

            this.QueryResult.PackageContentType = this.QueryResult.PackageContentType ?? Constants.CsvContent;

            this.QueryResult.Packages.Add(new Tuple<Productivity, PackageDescription, PackageMetadata>(productivity, packageDescription, packageMetadata));
        }

        protected override void OnMissingPackageMetadata(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content)
        {
            AddAsPackageError(this.QueryResult, content, null, QueryResult.ErrorType.MissingPackageMetadata);
        }

        protected override void OnUnsupportedPackageMetadata(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content, PackageMetadata packageMetadata)
        {
            AddAsPackageError(this.QueryResult, content, packageMetadata, QueryResult.ErrorType.UnsupportedPackageMetadata);
        }

        protected override void OnInvalidPackageContentType(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content, PackageMetadata packageMetadata)
        {
            AddAsPackageError(this.QueryResult, content, packageMetadata, QueryResult.ErrorType.InvalidPackageContentType);
        }

        /// <summary>
        /// Packages already imported leave no trace in the QueryResult.
        /// </summary>
        protected override void OnPackageAlreadyImported(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content)
        {
            // Do nothing
        }

        protected override void OnPackageDescriptionMissing(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content)
        {
            AddAsPackageError(this.QueryResult, content, null, QueryResult.ErrorType.PackageDescriptionMissing);
        }

        protected override void OnPackageEntityTypeToImportMissing(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content)
        {            
            AddAsPackageError(this.QueryResult, content, null, QueryResult.ErrorType.PackageEntityTypeToImportMissing);
        }        

        protected override string GetImportProgressText(Torderel.Framework.ServiceBus.Contracts.Productivity productivity, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content)
        {
            var text = Facade.GetOrdnungsbegriffDisplayText(productivity);
            // A null content yields an empty package name in the text, because of the
            // null-conditional access.
            return "Überprüfe erstellten Sicherungsinhalt "+text+" "+content?.PackageName;
        }

        /// <summary>
        /// Errors are keyed by package name and stream index. A second error for the same stream
        /// replaces the first, so each stream keeps only its last error.
        /// </summary>
        private static void AddAsPackageError(QueryResult result, Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content, PackageMetadata packageMetadata, QueryResult.ErrorType errorType)
        {
            var key = CreateTuple(content);
            var value = CreateTuple(packageMetadata, errorType);

            result.Errors[key] = value;
        }

        private static Tuple<string, int> CreateTuple(Basis.Dbm.Interface.DataSvc.ShuttleFileContent.DataStreamContent content)
        {
            return new Tuple<string, int>(content.PackageName, content.StreamIndex);
        }

        private static Tuple<PackageMetadata, QueryResult.ErrorType> CreateTuple(PackageMetadata packageMetadata, QueryResult.ErrorType errorType)
        {
            return new Tuple<PackageMetadata, QueryResult.ErrorType>(packageMetadata, errorType);
        }
    }
}
