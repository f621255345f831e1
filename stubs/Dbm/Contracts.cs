/*
 * Stand-in for the interface library of the maker's DBM engine (Torderel.Pws.Basis.Dbm.Interface.* and
 * Torderel.DBMpro.Interface): the engine's service (export and import of shuttle files, their metadata, the
 * export and import dialogs), its parameters and results, the security settings of a shuttle file, the
 * contracts of the data services and business providers that a plug-in (here 003) offers the engine, the
 * contents of a shuttle file as the providers see them, and the DMT (legacy backup) analysis contracts.
 * The data-service base classes hold the engine's side of the contract: it builds a data service by type,
 * gives it its work item and asks it for a business provider. Two productivities are the same for the
 * engine when consultant, client and component agree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using TORDEREL.Interop.DMTServer;
using Torderel.DBMpro.Interface;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Basis.Dbm.Interface.Common;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.BusinessProvider;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent;
using Torderel.Pws.Basis.Dbm.Interface.Services.Contracts;
using Torderel.Pws.Basis.Dbm.Interface.UI.Export;
using Torderel.Pws.Basis.Dbm.Interface.UI.Import;

namespace Torderel.DBMpro.Interface
{
    public interface IDBMService
    {
        IEnumerable<ShuttleFileMetaData> ReadMetaDataFromShuttleFiles(string[] shuttleFileNames);
    }

    /// <summary>The metadata of one shuttle file as the engine's native interface reports it: the file, and the
    /// exception that reading it raised (null when it could be read).</summary>
    public class ShuttleFileMetaData
    {
        public string shuttleFileName;

        public Exception excep;
    }

    public struct SecStatus
    {
        public bool Encrypted { get; set; }

        public bool Signed { get; set; }

        public bool UsePassword { get; set; }
    }

    public class SignatureCheckParams
    {
        public enum Mode
        {
            CheckSignatureAndDecrypt,
            CheckNoSignature,
        }

        public Mode CheckMode { get; set; }
    }

    /// <summary>How a shuttle file is secured: by a password, or by credentials (the engine's key material).</summary>
    public class ShuttleFileSecurityParams
    {
        public SecureString Password { get; set; }

        public SignatureCheckParams SignatureCheckParms { get; set; }

        public SecStatus SecurityForShuttleFileCreation { get; set; }

        public CryptoCredentials Credentials { get; set; }

        public byte[] CredentialsSerialized { get; set; }
    }

    /// <summary>The key of a shuttle file, derived from its password; Salt is null when the key was made for an existing file.</summary>
    public class CryptoCredentials
    {
        public byte[] Salt { get; set; }

        public byte[] Key { get; set; }
    }

    public interface IProgressEventHandler
    {
        int ProgressSteps { get; }

        void Advance();

        void Advance(int steps);

        void Advance(int steps, string comment);
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.Context
{
    /// <summary>Two productivities are the same when consultant, client and component agree.</summary>
    public class ProductivityComparer : IEqualityComparer<Productivity>
    {
        public bool Equals(Productivity x, Productivity y)
        {
            if (ReferenceEquals(x, y))
            {
                return true;
            }

            return x != null && y != null && x.ConsultantNumber == y.ConsultantNumber && x.ClientNumber == y.ClientNumber
                   && string.Equals(x.CompId, y.CompId, StringComparison.OrdinalIgnoreCase);
        }

        public int GetHashCode(Productivity obj)
        {
            return obj == null ? 0 : obj.ConsultantNumber * 397 ^ obj.ClientNumber;
        }
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.Common
{
    public class DbmResult
    {
        public bool Succeeded { get; set; }

        public Productivity Productivity { get; set; }

        public int ErrorNr { get; set; }

        public string ErrorMessage { get; set; }
    }

    public enum FileType
    {
        Csv,
        Asc,
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.Services
{
    public interface IPwsDbmService2
    {
        IEnumerable<DbmResult> Export(ExportParameters parameters);

        IEnumerable<DbmResult> Import(ImportParameters parameters);

        QueryFileMetaDataResult QueryFileMetaData(QueryFileMetaDataParameters parameters);

        IExportDialog CreateExportDialog(ExportDialogCreationParameters parameters);

        IImportDialog CreateImportDialog(ImportDialogCreationParameters parameters);
    }

    public class ExportParameters
    {
        public string StepName { get; set; }

        public IEnumerable<Productivity> Productivities { get; set; }

        public string FilePath { get; set; }

        public string FileDescription { get; set; }

        public IFileSecurity FileSecurity { get; set; }

        public IProgressEventHandler ProgressEventHandler { get; set; }
    }

    public class ImportParameters
    {
        public string StepName { get; set; }

        public string ComponentId { get; set; }

        public string DataCategory { get; set; }

        /// <summary>The productivities to import.</summary>
        public IEnumerable<Productivity> Productivities { get; set; }

        public string FilePath { get; set; }

        public IFileSecurity FileSecurity { get; set; }

        public IDmtAppAuftragAnalyzer AppAuftragAnalyzer { get; set; }

        public IDmtAppServerProvider AppServerProvider { get; set; }

        public IProgressEventHandler ProgressEventHandler { get; set; }
    }

    public class QueryFileMetaDataParameters
    {
        public string FilePath { get; set; }

        public string StepName { get; set; }
    }

    public class QueryFileMetaDataResult
    {
        public IEnumerable<Productivity> Productivities { get; set; }
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.Services.Contracts
{
    public interface IFileSecurity
    {
        ShuttleFileSecurityParams ShuttleFileSecurityParams { get; }
    }

    public interface IDmtAppServerProvider : IDisposable
    {
        DMTAPPServer Get();
    }

    public interface IDmtAppAuftragAnalyzer
    {
        DmtTableOfContent Analyze(IDMTAPPAuftrag dmtAppAuftrag);
    }

    public class DmtTableOfContent
    {
        public List<DmtProductivityContent> DmtProductivityContents { get; set; }

        public string ComponentId { get; set; }

        public string ProgramNr { get; set; }

        public string MainTopic { get; set; }
    }

    public class DmtProductivityContent
    {
        public Productivity Productivity { get; set; }

        public string ClientName { get; set; }

        public List<DmtDataFileContent> DataFileContents { get; set; }

        public string Version { get; set; }
    }

    public class DmtDataFileContent
    {
        public DMTAPPDatei DmtAppDatei { get; set; }
    }

    public enum EntityType
    {
        Productive,
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent
{
    /// <summary>One package stream of a productivity: read from a file, or written by a business provider.</summary>
    public class DataStreamContent
    {
        private readonly Func<Stream> openReadable;
        private MemoryStream written;

        public DataStreamContent(string packageName, int streamIndex, Func<Stream> openReadable)
        {
            this.PackageName = packageName;
            this.StreamIndex = streamIndex;
            this.openReadable = openReadable;
        }

        public string PackageName { get; }

        public int StreamIndex { get; }

        public string AdditionalMetaInformation { get; set; }

        /// <summary>The bytes a business provider wrote.</summary>
        internal byte[] Content => this.written?.ToArray() ?? new byte[0];

        public Stream CreateReadableStream()
        {
            return this.openReadable?.Invoke() ?? new MemoryStream(this.Content, false);
        }

        public Stream CreateWritableStream()
        {
            return this.written = new MemoryStream();
        }
    }

    public class ProductivityContent
    {
        public Productivity Productivity { get; set; }

        public IList<DataStreamContent> DataStreamContents { get; set; }
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.DataSvc.BusinessProvider
{
    public interface IPackageBasedExportBusinessProvider : IDisposable
    {
        bool ExistsProductivity(Productivity productivity);

        bool IsInRole(Productivity productivity);

        bool SetLock(Productivity productivity, out Guid lockingGuid);

        bool RemoveLock(Guid lockingGuid);

        /// <summary>The database version of the productivity's data; null when the provider does not handle it.</summary>
        string GetVersion(Productivity productivity);

        string GetClientName(Productivity productivity);

        IEnumerable<string> GetPackagesToSave(Productivity productivity);

        void ExportPackages(Productivity productivity, IEnumerable<DataStreamContent> dataStreamContents);
    }

    public interface IPackageBasedImportBusinessProvider : IDisposable
    {
        bool ExistsProductivity(Productivity productivity);

        bool IsInRole(Productivity productivity);

        bool SetLock(Productivity productivity, out Guid lockingGuid);

        bool RemoveLock(Guid lockingGuid);

        void Import(ProductivityContent productivityContent);

        void Commit(Productivity productivity);

        void Rollback(Productivity productivity);
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.DataSvc
{
    /// <summary>A data service that the engine builds by type in its work item.</summary>
    public abstract class PackageBasedDataSvc : IDisposable
    {
        public WorkItem WorkItem { get; internal set; }

        protected abstract string ProgramNr { get; }

        protected abstract string ComponentId { get; }

        protected abstract string Topic { get; }

        /// <summary>The data service as the engine's messages name it.</summary>
        internal string Name => this.Topic + " (" + this.ComponentId + ", " + this.ProgramNr + ")";

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>The data service of an export: it hands the engine the business provider.</summary>
    public abstract class PackageBasedExportDataSvc : PackageBasedDataSvc
    {
        internal IPackageBasedExportBusinessProvider NewBusinessProvider() => this.CreateBusinessProvider();

        protected abstract IPackageBasedExportBusinessProvider CreateBusinessProvider();
    }

    /// <summary>The data service of an import: it tells the engine which productivities it accepts and hands it the business provider.</summary>
    public abstract class PackageBasedImportDataSvc : PackageBasedDataSvc
    {
        internal IPackageBasedImportBusinessProvider NewBusinessProvider() => this.CreateBusinessProvider();

        internal bool Accepts(Productivity productivity) => this.IsCompatible(productivity);

        protected abstract IPackageBasedImportBusinessProvider CreateBusinessProvider();

        protected abstract bool IsCompatible(Productivity productivity);
    }
}
