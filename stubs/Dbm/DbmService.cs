/*
 * Stand-in for the maker's DBM engine (DBMpro / Basis.Dbm) as a plug-in ("Torderel.Pws.Basis.Dbm" in a plug-in
 * package): it registers the engine's service, its password conversion and its data path dialog. The
 * engine runs the data services of the plug-ins registered in the config database: the category whose
 * "stepNames" holds the step names the data service by its "DomainKey", which the work item's type catalogue
 * maps to a type; the engine builds it in its work item and uses one business provider per operation.
 * - Export: per productivity the provider gives version, packages and their contents; the file is written.
 * - Import (and query): the file's productivities that were asked for and that the data service accepts
 *   are handed to the provider with their package streams; a DMT job (".dmt") is read
 *   through the DMT server and the caller's analyzer, its files being the streams (step name + ".Dmt").
 * Each productivity gives a result; an error of the file as a whole (password, signature) gives one result
 * without productivity.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Torderel.ConfigDB;
using Torderel.DBMpro.Interface;
using Torderel.Framework.Collections;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Basis.Dbm.Interface.Common;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent;
using Torderel.Pws.Basis.Dbm.Interface.Services;
using Torderel.Pws.Basis.Dbm.Interface.UI;
using Torderel.Pws.Basis.Dbm.Interface.UI.Export;
using Torderel.Pws.Basis.Dbm.Interface.UI.Import;

namespace Torderel.Pws.Basis.Dbm
{
    public class DbmPlugIn : IPlugIn
    {
        private readonly WorkItem workItem;

        public DbmPlugIn(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Connect()
        {
            var service = new DbmService(this.workItem);
            this.workItem.Services.Add<IPwsDbmService2>(service);
            this.workItem.Services.Add<IDBMService>(service);
            this.workItem.Services.Add(new ShuttleFileCrypto());
            (this.workItem.Services.Get<ITypeCatalog>() as TypeCatalog)?.Register(typeof(IDatapathDialogWorkItem).FullName, typeof(DatapathDialogWorkItem));
        }

        public void Disconnect()
        {
        }
    }

    internal class DbmService : IPwsDbmService2, IDBMService
    {
        private readonly WorkItem workItem;

        public DbmService(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public IEnumerable<DbmResult> Export(ExportParameters parameters)
        {
            var security = parameters.FileSecurity?.ShuttleFileSecurityParams;
            var status = security?.SecurityForShuttleFileCreation ?? default(SecStatus);
            byte[] salt = null;
            byte[] key = null;
            if (security?.Credentials != null)
            {
                salt = security.Credentials.Salt;
                key = security.Credentials.Key;
                if (salt == null)
                {
                    return new[] { Failed(null, 5, "Die Zugangsdaten gehören zu einer vorhandenen Sicherungsdatei und können keine neue verschlüsseln.") };
                }

                status = new SecStatus { Encrypted = true, Signed = true, UsePassword = true };
            }
            else if (status.Encrypted || status.Signed)
            {
                if (security.Password == null)
                {
                    return new[] { Failed(null, 5, "Für eine verschlüsselte oder signierte Sicherungsdatei fehlt das Kennwort.") };
                }

                salt = new byte[16];
                using (var random = RandomNumberGenerator.Create())
                {
                    random.GetBytes(salt);
                }

                key = ShuttleFile.DeriveKey(security.Password, salt);
            }

            var results = new List<DbmResult>();
            var file = new ShuttleFile { Description = parameters.FileDescription };
            var dataService = this.CreateDataService<PackageBasedExportDataSvc>(parameters.StepName);
            try
            {
                using (var provider = dataService.NewBusinessProvider())
                {
                    foreach (var productivity in parameters.Productivities)
                    {
                        results.Add(Run(productivity, provider.IsInRole, provider.SetLock, provider.RemoveLock, () =>
                        {
                            var version = provider.GetVersion(productivity) ?? throw new InvalidOperationException("Der Datendienst " + dataService.Name + " verarbeitet diese Produktivität nicht.");
                            var contents = provider.GetPackagesToSave(productivity).Select((name, index) => new DataStreamContent(name, index, null)).ToList();
                            provider.ExportPackages(productivity, contents);
                            provider.GetClientName(productivity);
                            var entry = new ShuttleFile.Entry { Productivity = productivity, Version = version };
                            entry.Streams.AddRange(contents.Select(c => new ShuttleFile.PackageStream { Name = c.PackageName, Index = c.StreamIndex, Metadata = c.AdditionalMetaInformation, Content = c.Content }));
                            file.Productivities.Add(entry);
                        }));
                        parameters.ProgressEventHandler?.Advance(1);
                    }
                }
            }
            finally
            {
                this.Release(dataService);
            }

            if (file.Productivities.Count > 0)
            {
                file.Write(parameters.FilePath, key, salt, status.Encrypted, status.Signed);
            }

            return results;
        }

        public IEnumerable<DbmResult> Import(ImportParameters parameters)
        {
            var dmt = parameters.FilePath.EndsWith(".dmt", StringComparison.OrdinalIgnoreCase);
            var requested = parameters.Productivities?.ToList() ?? new List<Productivity>();
            var contents = new List<ProductivityContent>();
            if (dmt)
            {
                var auftrag = parameters.AppServerProvider.Get().OpenAuftrag(parameters.FilePath);
                foreach (var content in parameters.AppAuftragAnalyzer.Analyze(auftrag).DmtProductivityContents)
                {
                    var files = (content.DataFileContents ?? new List<Interface.Services.Contracts.DmtDataFileContent>()).Where(f => f.DmtAppDatei != null).ToList();
                    contents.Add(new ProductivityContent
                    {
                        Productivity = content.Productivity,
                        DataStreamContents = files.Select((f, index) => new DataStreamContent(f.DmtAppDatei.Name, index, () => File.OpenRead(f.DmtAppDatei.FileName))).ToList(),
                    });
                }
            }
            else
            {
                ShuttleFile file;
                try
                {
                    file = ShuttleFile.Read(parameters.FilePath);
                }
                catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
                {
                    return new[] { Failed(null, 2, e.Message) };
                }

                var security = parameters.FileSecurity?.ShuttleFileSecurityParams;
                var key = this.Key(file, security);
                if (!file.IsKey(key))
                {
                    return new[] { Failed(null, 3, key == null ? "Die Sicherungsdatei ist verschlüsselt; es wurde kein Kennwort angegeben." : "Das Kennwort der Sicherungsdatei ist falsch.") };
                }

                if (security?.SignatureCheckParms?.CheckMode != SignatureCheckParams.Mode.CheckNoSignature && !file.IsSignatureValid(key))
                {
                    return new[] { Failed(null, 4, "Die Signatur der Sicherungsdatei ist ungültig.") };
                }

                contents.AddRange(file.Productivities.Select(entry => new ProductivityContent
                {
                    Productivity = entry.Productivity,
                    DataStreamContents = entry.Streams.Select(s => new DataStreamContent(s.Name, s.Index, () => new MemoryStream(file.ReadContent(s, key), false)) { AdditionalMetaInformation = s.Metadata }).ToList(),
                }));
            }

            var results = requested.Where(r => !contents.Any(c => Same(c.Productivity, r)))
                                   .Select(r => Failed(r, 1, "Die Produktivität ist nicht in der Sicherungsdatei enthalten.")).ToList();
            var dataService = this.CreateDataService<PackageBasedImportDataSvc>(parameters.StepName + (dmt ? ".Dmt" : string.Empty));
            try
            {
                using (var provider = dataService.NewBusinessProvider())
                {
                    foreach (var content in contents.Where(c => requested.Any(r => Same(c.Productivity, r))))
                    {
                        var productivity = content.Productivity;
                        results.Add(!dataService.Accepts(productivity)
                            ? Failed(productivity, 1, "Die Produktivität gehört zu keiner Komponente, die der Datendienst " + dataService.Name + " verarbeitet.")
                            : Run(productivity, provider.IsInRole, provider.SetLock, provider.RemoveLock, () =>
                            {
                                try
                                {
                                    provider.Import(content);
                                    provider.Commit(productivity);
                                }
                                catch
                                {
                                    provider.Rollback(productivity);
                                    throw;
                                }
                            }));
                        parameters.ProgressEventHandler?.Advance(1);
                    }
                }
            }
            finally
            {
                this.Release(dataService);
            }

            return results;
        }

        public QueryFileMetaDataResult QueryFileMetaData(QueryFileMetaDataParameters parameters)
        {
            try
            {
                return new QueryFileMetaDataResult { Productivities = ShuttleFile.Read(parameters.FilePath).Productivities.Select(e => e.Productivity).ToList() };
            }
            catch (Exception e) when (e is IOException || e is InvalidDataException || e is UnauthorizedAccessException)
            {
                System.Diagnostics.Trace.WriteLine("DBM: no metadata of \"" + parameters.FilePath + "\": " + e.Message);
                return null;
            }
        }

        public IEnumerable<ShuttleFileMetaData> ReadMetaDataFromShuttleFiles(string[] shuttleFileNames)
        {
            var result = new List<ShuttleFileMetaData>();
            foreach (var name in shuttleFileNames)
            {
                var metaData = new ShuttleFileMetaData { shuttleFileName = name };
                try
                {
                    ShuttleFile.Read(name);
                }
                catch (Exception e)
                {
                    metaData.excep = e;
                }

                result.Add(metaData);
            }

            return result;
        }

        public IExportDialog CreateExportDialog(ExportDialogCreationParameters parameters)
        {
            return new ExportDialog(parameters);
        }

        public IImportDialog CreateImportDialog(ImportDialogCreationParameters parameters)
        {
            return new ImportDialog(parameters, this.workItem);
        }

        /// <summary>The key that the security settings give for the file; null when they give none.</summary>
        internal byte[] Key(ShuttleFile file, ShuttleFileSecurityParams security)
        {
            var credentials = security?.Credentials
                              ?? (security?.CredentialsSerialized == null ? null : this.workItem.Services.Get<ShuttleFileCrypto>(true).Contract(security.CredentialsSerialized));
            if (credentials != null)
            {
                return credentials.Salt == null || file.Salt != null && credentials.Salt.SequenceEqual(file.Salt) ? credentials.Key : null;
            }

            return security?.Password == null ? null : ShuttleFile.DeriveKey(security.Password, file.Salt);
        }

        private static bool Same(Productivity left, Productivity right)
        {
            return left.ConsultantNumber == right.ConsultantNumber && left.ClientNumber == right.ClientNumber;
        }

        private static DbmResult Failed(Productivity productivity, int errorNr, string message)
        {
            return new DbmResult { Productivity = productivity, ErrorNr = errorNr, ErrorMessage = message };
        }

        private delegate bool SetLock(Productivity productivity, out Guid lockingGuid);

        /// <summary>Runs the work for a productivity under the provider's role check and lock.</summary>
        private static DbmResult Run(Productivity productivity, Func<Productivity, bool> isInRole, SetLock setLock, Func<Guid, bool> removeLock, Action work)
        {
            if (!isInRole(productivity))
            {
                return Failed(productivity, 6, "Keine Berechtigung für diese Produktivität.");
            }

            if (!setLock(productivity, out var lockingGuid))
            {
                return Failed(productivity, 7, "Die Produktivität ist gesperrt.");
            }

            try
            {
                work();
                return new DbmResult { Succeeded = true, Productivity = productivity };
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine("DBM: " + e);
                return Failed(productivity, 2, e.Message);
            }
            finally
            {
                removeLock(lockingGuid);
            }
        }

        /// <summary>Builds, in the engine's work item, the data service registered for the step.</summary>
        private T CreateDataService<T>(string stepName)
            where T : PackageBasedDataSvc
        {
            var domainKey = this.workItem.Services.Get<IConfigDBManager>(true).ConfigDB.GetPlugIns()
                                .SelectMany(p => p.GetCategoryNames().Where(c => c.StartsWith("Torderel.DBMpro.DataService", StringComparison.Ordinal))
                                                  .Select(c => p.GetCategoryCustomParameters(c).ToList()))
                                .Where(c => c.Any(p => p.Name == "stepNames" && p.GetValueOrDefault(string.Empty).Split(',').Contains(stepName)))
                                .Select(c => c.FirstOrDefault(p => p.Name == "DomainKey")?.GetValueOrDefault(null))
                                .FirstOrDefault()
                            ?? throw new InvalidOperationException("No DBM data service is registered for the step \"" + stepName + "\".");
            var type = this.workItem.Services.Get<ITypeCatalog>(true).GetRegisteredType(domainKey)
                       ?? throw new InvalidOperationException("The type catalogue has no data service \"" + domainKey + "\".");
            var dataService = (PackageBasedDataSvc)this.workItem.Items.AddNew(type);
            dataService.WorkItem = this.workItem;
            return (T)(object)dataService;
        }

        private void Release(PackageBasedDataSvc dataService)
        {
            this.workItem.Items.Remove(dataService);
            dataService.Dispose();
        }
    }
}
