/*
 * Runs every public operation inside its own short-lived DflApplicationShell. Each public method
 * validates its argument, builds a shell around a private *Action method, runs it, and returns
 * whatever the action stored in a captured local. Export writes the selected productivities into a
 * shuttle file, then reads that file back through an import in query mode and compares the found
 * packages with the expected ones. On any failure the file is moved aside. Import, the dialogs and
 * the password helpers use the same shell pattern and rely on component information stored once,
 * process-wide, through SetComponentInformation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security;
using Torderel.ConfigDB;
using Torderel.DBMpro.Interface;
using Torderel.Framework.ApplicationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Diagnostics.RealTimeTracing;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.Help;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Basis.Dbm.Interface.Common;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.ShuttleFileContent;
using Torderel.Pws.Basis.Dbm.Interface.Helper;
using Torderel.Pws.Basis.Dbm.Interface.Services;
using Torderel.Pws.Basis.Dbm.Interface.Services.Contracts;
using Torderel.Pws.Basis.Dbm.Interface.UI;
using Torderel.Pws.Basis.Dbm.Interface.UI.Copy;
using Torderel.Pws.Basis.Dbm.Interface.UI.Export;
using Torderel.Pws.Basis.Dbm.Interface.UI.Import;
using Torderel.Pws.Lug.Bazi.Contracts;
using Torderel.Pws.Lug.Bazi.Data;
using Torderel.Pws.Lug.Bazi.Dbm;
using Torderel.Pws.Lug.Bazi.Dmt;
using Torderel.Pws.Lug.Bazi.UserInterface;
using FileMetadata = Torderel.Pws.Lug.Bazi.Dmt.FileMetadata;
using PackageMetadata = Torderel.Pws.Lug.Bazi.Dmt.PackageMetadata;
using CompositePackageType = Torderel.Pws.Lug.Bazi.Dmt.CompositePackageType;

namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// Provides functions of the <c>Torderel.Pws.LugW32.Dbm</c> module.
    /// </summary>
    /// <remarks>
    /// You need to call <see cref="SetComponentInformation"/> first before using this facade.
    /// </remarks>
    public static class Facade
    {
        // ReSharper disable once UnusedMember.Global
        internal static ComponentInformation componentInformations = null;

        // ReSharper disable once UnusedMember.Local
        private static ComponentInformation ComponentInformations
        {
            // The getter guards every read. Any facade path that needs the component id or program
            // number throws InvalidOperationException until SetComponentInformation has stored a
            // value, so that call must come before any operation.
            get
            {
                if (componentInformations == null)
                {
                    throw new InvalidOperationException(
                        "You can not use ComponentInformations before calling "
                        + "SetComponentInformation on the facade first.");
                }
                return componentInformations;
            }
            set => componentInformations = value;
        }

        /// <summary>
        /// Sets the component infomation that will be used throughout subsequent calls into
        /// this facade.
        /// </summary>
        /// <param name="componentId">An identifying string for your component.</param>
        /// <param name="programNumber">The program number of your component.</param>
        /// <remarks>
        /// This method must be called before using any features of this facade.
        /// </remarks>
        public static void SetComponentInformation(
            string componentId,
            string programNumber)
        {
            // Each call stores a new instance built from these two values and replaces any earlier
            // one, so register compatibilities only after the last call.
            ComponentInformations = new ComponentInformation(componentId, programNumber);
        }

        /// <summary>
        /// Adds component information for which a package is consider compatible.
        /// </summary>
        /// <param name="componentId">An identifying string for the compatible component.</param>
        /// <param name="programNumber">The program number of the compatible component.</param>
        /// <remarks>
        /// This method must be called after <see cref="SetComponentInformation"/>.
        /// </remarks>
        public static void AddCompatibleComponentInformation(
            string componentId,
            string programNumber)
        {
            if (ComponentInformations == null)
            {
                throw new InvalidOperationException("Can not set compatible component information before "
                    + "setting the actual component information first. Call SetComponentInformation first.");
            }
            // Adds to the instance stored by the latest SetComponentInformation call;
            // IsCompatibleWith below asks that same instance.
            ComponentInformations.AddCompatibility(componentId, programNumber);
        }

        /// <summary>
        /// These internal accessors read through the guarded property, so they throw
        /// InvalidOperationException when no component information has been set.
        /// </summary>
        internal static string GetComponentId() => ComponentInformations.ComponentId;

        internal static string GetProgramNumber() => ComponentInformations.ProgramNumber;

        internal static bool IsCompatibleWith(
            string componentId,
            string programNumber) =>
            ComponentInformations.IsCompatibleWith(componentId, programNumber);

        /// <summary>
        /// Builds the label shown for a productivity: the consultant number, plus the client number
        /// when it is non-zero, followed by a trailing space. Example: consultant 1234 with client
        /// 5 gives "1234 / 5 ", consultant 1234 with client 0 gives "1234 ", and a null
        /// productivity gives an empty string.
        /// </summary>
        internal static string GetOrdnungsbegriffDisplayText(Productivity productivity)
        {
            var text = "";
            if (productivity != null)
                if (productivity.ClientNumber != 0)
                    text = $"{productivity.ConsultantNumber} / {productivity.ClientNumber} ";
                else
                    text = $"{productivity.ConsultantNumber} ";
            return text;
        }

        /// <summary>
        /// Gets the shuttle file file extension.
        /// </summary>
        /// <returns>The shuttle file file extension.</returns>
        /// <remarks>
        /// This has no const field on purpose as the current mechanism is non-transparent.
        /// </remarks>
        public static string GetShuttleFileExtension()
        {
            // Returns the extension as ShuttleFileNameHandler defines it.
            // ConvertToEscapedShuttleFileName and the extension check in IsShuttleFileAction use
            // the same value.
            return ShuttleFileNameHandler.Extension;
        }

        /// <summary>
        /// Performs the action to stream the database from the "Bazi" area to the "Berater" area.
        /// </summary>
        /// <param name="parameters">
        /// The parameters describing the scope of the operation and additional context.
        /// </param>
        public static void StreamDatabase(StreamDatabaseParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));
            // Unlike the other public entry points, this hands the whole operation to the
            // StreamDatabaseWorkItem resolved from the shell and returns nothing. The shell is
            // disposed as soon as Run returns.
            using (var shell = new DflApplicationShell(b =>
                b.GetWorkItem<StreamDatabaseWorkItem>().Execute(parameters)))
            {
                shell.Run();
            }
        }

        /// <summary>
        /// Creates a <see cref="PasswordContainer"/> for performing an encryption action.
        /// </summary>
        /// <param name="raw">The raw password.</param>
        /// <returns>Returns an instance of <see cref="PasswordContainer"/> containing the password that can be passed to functions performing an encryption.</returns>
        /// <remarks>
        /// The acual password type in <see cref="PasswordContainer"/> is non-transparent and can not be queried.
        /// </remarks>
        public static PasswordContainer CreatePasswordForEncryption(string raw)
        {
            Guard.ArgumentNotNull(raw, nameof(raw));

            // Stays null unless the shell invokes the delegate, which then replaces it with the
            // action's container. The shell is disposed before the value is returned.
            PasswordContainer result = null;
            using (var shell = new DflApplicationShell(b => { result = CreatePasswordForEncryptionAction(b, raw); }))
            {
                shell.Run();
            }
            return result;
        }

        /// <summary>
        /// Creates a <see cref="PasswordContainer"/> for performing an decryption / signature validation action.
        /// </summary>
        /// <param name="raw">The raw password.</param>
        /// <param name="shuttleFilePath">
        /// The path to the shuttle file for which the decryotion / signature validation action is to be performed.
        /// </param>
        /// <returns>Returns an instance of <see cref="PasswordContainer"/> containing the password that can be passed to functions performing an decryption / signature validation.</returns>
        /// <remarks>
        /// The acual password type in <see cref="PasswordContainer"/> is non-transparent and can not be queried.
        /// </remarks>
        public static PasswordContainer CreatePasswordForDecryption(string raw, string shuttleFilePath)
        {
            Guard.ArgumentNotNull(raw, nameof(raw));
            Guard.ArgumentNotNull(shuttleFilePath, nameof(shuttleFilePath));
            // Throwing the FileNotFoundException directly is according to Microsoft guidelines.
            if (!File.Exists(shuttleFilePath))
                throw new FileNotFoundException(shuttleFilePath);
            
            // Same pattern as the encryption variant, but the shuttle file path is passed to the
            // conversion so the password is prepared for that file. A missing file is rejected
            // before any shell is created.
            PasswordContainer result = null;
            using (var shell = new DflApplicationShell(b =>
            {
                result = CreatePasswordForDecryptionAction(b, raw, shuttleFilePath);
            }))
            {
                shell.Run();
            }
            return result;
        }

        /// <summary>
        /// Escapes the given file name without extension.
        /// </summary>
        /// <param name="fileNameWithoutExtension">The file name without extension to handle.</param>
        /// <returns>
        /// Returns the escaped shuttle file name without extension.
        /// </returns>
        public static string ConvertToEscapedShuttleFileName(string fileNameWithoutExtension)
        {
            Guard.ArgumentNotNull(fileNameWithoutExtension, nameof(fileNameWithoutExtension));

            // Escapes first, then appends the extension only when the escaped name does not
            // already end with it, compared case-insensitively. A bare base name gets the
            // extension once; a name already ending in the extension, in any letter case, gets no
            // second copy.
            var escapedFileName = ShuttleFileNameHandler.EscapeFileName(fileNameWithoutExtension);
            if (!escapedFileName.EndsWith(ShuttleFileNameHandler.Extension, StringComparison.OrdinalIgnoreCase))
                escapedFileName += ShuttleFileNameHandler.Extension;
            return escapedFileName;
        }

        /// <summary>
        /// Checks whether the given file extension is a <c>Lug.Bazi</c> shuttle file or not.
        /// </summary>
        /// <param name="path">The path to the file to be checked.</param>
        /// <returns>
        /// Returns <c>true</c> if the given path specifies a valid <c>Lug.Bazi</c> shuttle file.
        /// Otherwise <c>false</c> is returned.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Throws if the path not exists or parts of the path could not be found.
        /// </exception>
        public static bool IsShuttleFile(string path)
        {
            Guard.ArgumentNotNull(path, nameof(path));

            var isValid = false;
            // Existence, extension and readable metadata are all checked inside the shell. A path
            // that File.Exists cannot handle surfaces as ArgumentOutOfRangeException rather than
            // false.
            using (var shell = new DflApplicationShell(b =>
            {
                isValid = IsShuttleFileAction(b, path);
            }))
            {
                shell.Run();
            }
            return isValid;
        }

        /// <summary>
        /// Queries the metadata for the file located at the given file path.
        /// </summary>
        /// <param name="filePath">The file path to be used for querying the metadata.</param>
        /// <returns>Returns file metadata. Returns <c>null</c> if the metadata could not be queried.</returns>
        [CLSCompliant(false)]
        public static QueryFileMetadataResult QueryFileMetadata(string filePath)
        {
            Guard.ArgumentNotNull(filePath, nameof(filePath));
            QueryFileMetadataResult result = null;

            // Returns null when the action finds no metadata, so callers must check the result
            // before reading Version or Productivities.
            using (var shell = new DflApplicationShell(b => { result = QueryFileMetadata(b, filePath); }))
            {
                shell.Run();
            }
            return result;
        }

        /// <summary>
        /// Decides in three stages: the file must exist, its extension must match the shuttle
        /// extension ignoring case, and the metadata read through IDBMService must name the same
        /// path and carry no exception. A failing stage yields false. Only an invalid path throws.
        /// </summary>
        private static bool IsShuttleFileAction(DflApplicationShell shell, string path)
        {
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, path))
            {
                bool isShuttleFile;
                try
                {
                    // !!! Due to .NET weirdness a call like File.Exists("C:\Data\Con_1\Anw\1030060\dbm\Benutzer1033@SDPTable20160530.arc")
                    // will result in an ArgumentException with an "Illegal characters in path" inside. This only happens in the debugger.
                    // To check correct handling of it write a small test application that does not use this facade and use
                    // File.Exists("C:\Data\Con_1\Anw\1030060\dbm\Benutzer1033@SDPTable20160530.arc") and perform the same action inside
                    // the IsShuttleFile function but on a separate thread and you won't receive that kind of exception but "false".
                    isShuttleFile = File.Exists(path);
                }
                catch (Exception ex)
                {
                    if (Tracer.ShouldTrace(Level.Error, "Torderel.Pws.LugW32.Dbm.Error"))
                    {
                        Tracer.ErrorException("Torderel.Pws.LugW32.Dbm.Error", ex);
                    }
                    // Exceptions from File.Exists are traced and rethrown wrapped, so a malformed
                    // path is an error for the caller, not a plain false.
                    throw new ArgumentOutOfRangeException("The given path is invalid.", ex);
                }

                if (isShuttleFile)
                {
                    // A file that exists but has another extension is rejected without opening it,
                    // so the metadata service is never asked about unrelated files.
                    if (string.Compare(
                            Path.GetExtension(path),
                            ShuttleFileNameHandler.Extension,
                            StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        try
                        {
                            // Metadata is requested for a one-element array, so only the first
                            // entry matters. If the service returns null or an empty sequence,
                            // isShuttleFile keeps its earlier true value.
                            var shuttleFileMetaData = shell.Service<IDBMService>()
                                .ReadMetaDataFromShuttleFiles(new[] {path});

                            if (shuttleFileMetaData != null)
                            {
                                var metaData = shuttleFileMetaData.FirstOrDefault();
                                if (metaData != null)
                                {
                                    // Failures come back through the excep field rather than as
                                    // thrown exceptions. The echoed file name must match and excep
                                    // must be null for the file to be accepted.
                                    isShuttleFile = string.Compare(
                                                        metaData.shuttleFileName,
                                                        path,
                                                        StringComparison.OrdinalIgnoreCase) == 0
                                                    && metaData.excep == null;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (Tracer.ShouldTrace(Level.Error, "Torderel.Pws.LugW32.Dbm.Critical"))
                            {
                                Tracer.Critical(
                                    "Torderel.Pws.LugW32.Dbm.Critical",
                                    "The following exception was catched when accessing the meta data of the shuttle file.");
                                Tracer.CriticalException("Torderel.Pws.LugW32.Dbm.Error", ex);
                            }
                            // Exceptions from the metadata read are traced at critical level and
                            // turned into false instead of reaching the caller.
                            isShuttleFile = false;
                        }
                    }
                    else
                    {
                        isShuttleFile = false;
                    }
                }

                // The traced return value is the final decision after all three stages.
                Tracer.SetMethodReturnValue(trace, isShuttleFile);
                return isShuttleFile;
            }
        }

        /// <summary>
        /// Copies the password characters one by one into a SecureString and converts it to
        /// marshalled decryption bytes for the given shuttle file, using the root work item's
        /// services. The bytes are wrapped in a PasswordContainer. The SecureString is disposed
        /// right after the conversion; only the byte array outlives this method.
        /// </summary>
        private static PasswordContainer CreatePasswordForDecryptionAction(DflApplicationShell shell, string raw, string shuttleFilePath)
        {
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell,
                "<RAW PASSWORD> [not traced due to discretion]", shuttleFilePath))
            {
                byte[] result;
                var serviceCollection = shell.RootWorkItem.Services;
                using (var str = new SecureString())
                {
                    foreach (var c in raw)
                        str.AppendChar(c);
                    result = str.ToMarshalledDecryption(serviceCollection, shuttleFilePath);
                }
                Tracer.SetMethodReturnValue(trace, result);
                return new PasswordContainer(result);
            }
        }

        /// <summary>
        /// Same steps as the decryption variant but without a file path, since the encryption
        /// conversion needs only the services. The container's bytes are what callers later place
        /// into export parameters.
        /// </summary>
        private static PasswordContainer CreatePasswordForEncryptionAction(DflApplicationShell shell, string raw)
        {
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell,
                "<RAW PASSWORD> [not traced due to discretion]"))
            {
                byte[] result;
                var serviceCollection = shell.RootWorkItem.Services;
                using (var str = new SecureString())
                {
                    foreach (var c in raw)
                        str.AppendChar(c);
                    result = str.ToMarshalledEncryption(serviceCollection);
                }
                Tracer.SetMethodReturnValue(trace, result);
                return new PasswordContainer(result);
            }
        }

        /// <summary>
        /// Asks IPwsDbmService2 for the file's metadata and returns null when there is no metadata
        /// or no productivity list. Otherwise the version comes from the META decoration of the
        /// first productivity, and all productivities are copied into the result. An empty list
        /// gives a result with no version set and an empty collection.
        /// </summary>
        private static QueryFileMetadataResult QueryFileMetadata(DflApplicationShell shell, string filePath)
        {
            using (Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell,
                "<RAW PASSWORD> [not traced due to discretion]"))
            {
                var pwsDbmService = shell.RootWorkItem.Services.Get<IPwsDbmService2>();

                var queryFileMetaDataParameters = new QueryFileMetaDataParameters
                {
                    FilePath = filePath,
                    StepName = "Torderel.Pws.LugW32.Dbm.Import.Shuttle"
                };
                var fileMetaData = pwsDbmService.QueryFileMetaData(queryFileMetaDataParameters);

                if (fileMetaData?.Productivities != null)
                {
                    var result = new QueryFileMetadataResult();
                    var firstProductivity = fileMetaData.Productivities.FirstOrDefault();
                    if (firstProductivity != null)
                    {
                        // ExportAction writes this decoration key with
                        // MetadataFactory.CreateMetadataForExport, so files created by this facade
                        // carry DatabaseVersion here.
                        var fileMetaDataDecoration = ProductivityDecorator.FindDecoration<FileMetadata>(firstProductivity, "Torderel.Pws.Lug.Bazi::META");
                        result.Version = fileMetaDataDecoration.DatabaseVersion;
                    }

                    ((ProductivityCollection) result.Productivities).AddRange(fileMetaData.Productivities);
                    return result;
                }
            }
            // Reached whenever the metadata or its productivity list is null.
            return null; // If something goes wrong return null, although there should be a better way.
        }

        private static Exception AnalyzeDbmTransferResults(IEnumerable<DbmResult> dbmResults)
        {
            var errors = new List<Exception>();
            foreach (var dbmResult in dbmResults)
            {
                if (dbmResult != null && !dbmResult.Succeeded)
                {
                    if (dbmResult.Productivity == null)
                    {
                        errors.Add(new InvalidOperationException(
                            FormattableString.Invariant($"[Exception] #{dbmResult.ErrorNr} @{dbmResult.ErrorMessage}")));
                    }
                    else
                    {
                        errors.Add(new InvalidOperationException(
                            FormattableString.Invariant($"[Exception] #{dbmResult.ErrorNr} @{dbmResult.Productivity.ConsultantNumber} / {dbmResult.Productivity.ClientNumber} = {dbmResult.ErrorMessage}")));
                    }
                }
            }

            // Returning instead of throwing lets ExportAction, VerifyExportAction and ImportAction
            // throw at the point where their own cleanup applies.
            if (errors.Count > 0)
                return new AggregateException("One or more exceptions occured executing the dbm operation.", errors);

            return null;
        }

        /// <summary>
        /// Performs the action to display the export dialog. This dialogs then is used to set the parameters used for
        /// a subsequent call to <see cref="Export"/>.
        /// </summary>
        /// <param name="parameters">
        /// The parameters describing the scope of the operation and additional context.
        /// </param>
        /// <returns>
        /// Returns a <see cref="ShowExportDialogResult"/> that incorporates the dialog result and the selected values.
        /// </returns>
        [CLSCompliant(false)]
        public static ShowExportDialogResult ShowExportDialog(ShowExportDialogParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            ShowExportDialogResult result = null;

            // Each pass builds a new shell, shows the dialog prefilled from the previous pass, and
            // asks RepeatExportDialogAction whether to show it again. The loop ends on cancel
            // (result null), on a valid description, or when the user declines the warning about
            // invalid characters, which also sets result to null.
            var repeatDialogAction = true;
            while (repeatDialogAction)
            {
                using (var shell = new DflApplicationShell(b =>
                {
                    result = ShowExportDialogAction(b, parameters, result);
                    // The out argument overwrites result inside the same delegate. The next pass
                    // therefore receives either the values to prefill or null.
                    repeatDialogAction = RepeatExportDialogAction(
                        b.RootWorkItem, parameters, result, out result);
                }))
                {
                    shell.Run();
                }
            }

            return result;
        }

        /// <summary>
        /// Performs the action to export data from Berater to Bazi.
        /// </summary>
        /// <param name="parameters">
        /// The parameters describing the scope of the operation and additional context.
        /// </param>
        [CLSCompliant(false)]
        public static void Export(ExportParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            // The export and its read-back verification both run in this one shell, so they share
            // the root work item state.
            using (var shell = new DflApplicationShell(b => { ExportAction(b, parameters); }))
            {
                shell.Run();
            }
        }

        /// <summary>
        /// Sets up shared state, deletes any old target file, stamps export metadata on every
        /// productivity, writes the shuttle file, then verifies it by reading it back. Success ends
        /// with traceScope.Done. On any exception the partly written file is moved from the backup
        /// path to a temporary name when possible, and an ApplicationException is thrown.
        /// </summary>
        private static void ExportAction(DflApplicationShell shell, ExportParameters parameters)
        {
            using (var traceScope = new TraceScope(BaziComponent.FacadeModule.Export, "Export"))
            using (Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, parameters))
            {
                // Declared outside the try so the catch block knows which file to move.
                string tempPath = null;
                try
                {
                    // Pass in our ExportParameters (WorkItem extension mechanism to bypass DBMpro / DBM.Pws).
                    shell.RootWorkItem.State["__ExportParameters__"] = parameters;

                    // Pass in a progress proxy (WorkItem extension mechanism to bypass DBMpro / DBM.Pws).
                    shell.RootWorkItem.State["__Progress__"] =
                        new ProgressProxy(parameters.ProgressBarUpdater)
                        {
                            Transform = v => v / 2 // [0.0 - 1.0) -> [0.0 - 0.5)
                        };

                    // The progress proxy stored above makes export fill the first half of the
                    // caller's bar: a reported 0.4 is shown as 0.2. VerifyExportAction later
                    // replaces it for the second half.
                    var pwsDbmService = shell.Service<IPwsDbmService2>();

                    // ToList creates a new list, but its elements are the caller's own
                    // productivity objects, and the decoration loop below works on them.
                    var productivities = ((ProductivityCollection) parameters.Productivities).ToList();
                    // The backup location is the final target. The service writes directly there,
                    // with no separate working copy.
                    tempPath = Path.Combine(parameters.BackupPath, parameters.BackupFile);

                    // DBMpro destroys existing file with a partial update.
                    DeleteFileIfExists(tempPath);

                    // Update the metadata on the actual productivity. In the future this should be somehow
                    // factored out into a proper factory as this approach does unreasonable changes to an object
                    // that did not planned for them before/
                    foreach (var productivity in productivities)
                    {
                        // Every productivity gets the same export metadata under the META key.
                        // QueryFileMetadata and ShowImportDialogAction later read DatabaseVersion
                        // from this decoration.
                        ProductivityDecorator.Decorate(
                            productivity,
                            "Torderel.Pws.Lug.Bazi::META",
                            MetadataFactory.CreateMetadataForExport(parameters));
                    }

                    // Built from the password in parameters; CreateShuttleFileSecurityParameters
                    // covers the raw, converted and no-password cases.
                    var fileSecurity = CreateFileSecurity(shell, parameters);

                    var exportParameters = new Torderel.Pws.Basis.Dbm.Interface.Services.ExportParameters
                    {
                        StepName = "Torderel.Pws.LugW32.Dbm.Export.Shuttle",
                        Productivities = productivities,
                        FilePath = tempPath,
                        FileDescription = parameters.BackupDescription,
                        FileSecurity = fileSecurity,
                        ProgressEventHandler = new ProgressEventHandlerFake()
                    };

                    // Failures reported by the export service are combined into one
                    // AggregateException and thrown into the catch below, which moves the file
                    // aside.
                    var exportResult = AnalyzeDbmTransferResults(pwsDbmService.Export(exportParameters));
                    if (exportResult != null)
                    {
                        throw exportResult;
                    }

                    // Verification runs only after a clean export. A mismatch is thrown the same
                    // way, so a file that does not read back as expected is moved away too.
                    var verificationResult = VerifyExportAction(shell, parameters, tempPath);
                    if (verificationResult != null)
                    {
                        throw verificationResult;
                    }
                }
                catch (Exception ex)
                {
                    // Path.GetTempFileName creates an empty file with a unique name. It is deleted
                    // first because File.Move fails when the destination exists. Errors during
                    // deletion or moving are swallowed so the original failure is still the one
                    // reported.
                    var tempFile = Path.GetTempFileName();
                    try
                    {
                        File.Delete(tempFile);
                        if (File.Exists(tempPath))
                            File.Move(tempPath, tempFile);
                    }
                    catch
                    {
                        // Error handling - ignore
                    }

                    // Keeps the original exception as inner exception and names the temporary path
                    // in the message.
                    var exception = new ApplicationException(
                                        $"One or more errors occurred during export. The possibly created backup file "
                                        + $"has been moved to \"{tempFile}\". The file can be used for further analysis but should "
                                        + $"not be treated as an actual backup file.",
                                        ex);

                    // Error happened during export - try to cleanup (we do not want a broken backup).
                    if (Tracer.ShouldTrace(Level.Error, "Torderel.Pws.LugW32.Dbm.Error"))
                    {
                        Tracer.ErrorException("Torderel.Pws.LugW32.Dbm.Error", exception);
                    }

                    throw exception;
                }

                // Reached only when export and verification both succeeded.
                traceScope.Done();
            }
        }

        /// <summary>
        /// Reads the freshly written file back through the import service in query mode, with the
        /// same productivities and file security, then compares the findings with the expected
        /// packages. The progress proxy it installs maps into the upper half: a raw 0.4 becomes 0.2
        /// + 0.5 = 0.7. Returns null when everything matches, otherwise an AggregateException.
        /// </summary>
        private static Exception VerifyExportAction(DflApplicationShell shell, ExportParameters parameters, string filePath)
        {
            using (Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, parameters))
            {
                // Pass in our ExportParameters (WorkItem extension mechanism to bypass DBMpro / DBM.Pws).
                shell.RootWorkItem.State["__ExportParameters__"] = parameters;

                // Pass in a progress proxy (WorkItem extension mechanism to bypass DBMpro / DBM.Pws).
                shell.RootWorkItem.State["__Progress__"] = new ProgressProxy(parameters.ProgressBarUpdater)
                {
                    Transform = v => v / 2 + 0.5f // [0.0 - 1.0) -> [0.5 - 1.0) 
                };

                var analyzer = new LugDmtAnalyzer();
                var pwsDbmService = shell.Service<IPwsDbmService2>();

                // The same productivity collection as the export, so the query covers exactly what
                // was written.
                var productivities = (ProductivityCollection) parameters.Productivities;

                // Built from the same parameters as in ExportAction, so the file is opened with
                // the password it was written with.
                var fileSecurity = CreateFileSecurity(shell, parameters);
                QueryResult queryResult;
                // The provider lives only for the import call; the query result is taken from
                // state before the block ends.
                using (var appServerProvider = new DmtAppServerProvider())
                {
                    var importParameters = new Torderel.Pws.Basis.Dbm.Interface.Services.ImportParameters
                    {
                        StepName = "Torderel.Pws.LugW32.Dbm.Query.Shuttle",
                        ComponentId = ComponentInformations.ComponentId,
                        DataCategory = "Database",
                        Productivities = productivities,
                        FilePath = filePath,
                        FileSecurity = fileSecurity,
                        AppAuftragAnalyzer = analyzer,
                        AppServerProvider = appServerProvider,
                        ProgressEventHandler = new ProgressEventHandlerFake()
                    };

                    // Failures while reading the file back are thrown directly. ExportAction's
                    // catch then treats them like an export failure.
                    var importResult = AnalyzeDbmTransferResults(pwsDbmService.Import(importParameters));
                    if (importResult != null)
                    {
                        throw importResult;
                    }

                    // The query result is read from the work item state under this key after the
                    // import run; the as-cast yields null if nothing of that type is stored.
                    queryResult = shell.RootWorkItem.State["__QueryResult__"] as QueryResult;
                }
                return CompareExportWithQueryResult(parameters, queryResult);
            }
        }

        /// <summary>
        /// Wraps the parameters chosen by CreateShuttleFileSecurityParameters in a
        /// ShuttleFileSecurity. ExportAction and VerifyExportAction both use it, so writing and
        /// reading back use identical settings.
        /// </summary>
        private static IFileSecurity CreateFileSecurity(DflApplicationShell shell, ExportParameters parameters)
        {
            Guard.ArgumentNotNull(shell, nameof(shell));
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            return new ShuttleFileSecurity(CreateShuttleFileSecurityParameters(shell, parameters));
        }

        /// <summary>
        /// Picks security from the export password. A raw password encrypts and signs the file and
        /// checks the signature on reading. A DbmEncrypted password becomes credentials through
        /// ToContractedEncryption. No password, null data or zero-length data produces an
        /// unencrypted, unsigned file. Unknown content types throw InvalidOperationException.
        /// </summary>
        private static ShuttleFileSecurityParams CreateShuttleFileSecurityParameters(DflApplicationShell shell, ExportParameters parameters)
        {
            if (parameters.Password != null            // A password might be unspecified.
                && parameters.Password.Data != null    // Data might not be set.
                && parameters.Password.Data.Length > 0)// Data shouldn't be empty.
            {
                // Convert the given byte array according to its content type.
                switch (parameters.Password.ContentType)
                {
                    case PasswordContentType.Raw:
                    {
                        var secureString = new SecureString();
                        // Raw password bytes are decoded as Latin-1, one character per byte, so
                        // each stored byte becomes exactly one SecureString character.
                        // ShowExportDialogAction produces bytes in this Raw form.
                        var rawPassword = parameters.Password.AsLatin1EncodedString();
                        foreach (var character in rawPassword)
                            secureString.AppendChar(character);

                        return new ShuttleFileSecurityParams
                        {
                            Password = secureString,
                            SignatureCheckParms = new SignatureCheckParams
                            {
                                CheckMode = SignatureCheckParams.Mode.CheckSignatureAndDecrypt
                            },
                            SecurityForShuttleFileCreation = new SecStatus
                            {
                                Encrypted = true,
                                Signed = true,
                                UsePassword = true
                            }
                        };
                    }
                    case PasswordContentType.DbmEncrypted:
                    {
                        // Steps needed to convert the internal representation of ICryptoCreds
                        // into a protocol conform format. This is either done by using
                        // the internal ToContractedEncryption function. The analoguous
                        // counter part (DEcryption) converts the protocol conform format
                        // into the internal one. Finally the streamed format is version 1
                        // (it has to be 1 as DBM 2 compatibility needs to be assured).
                        var crypto = parameters.Password.Data.ToContractedEncryption(
                            shell.RootWorkItem.Services);

                        // Only the converted credentials and the default creation status are set;
                        // unlike the Raw case, no SignatureCheckParms are given.
                        return new ShuttleFileSecurityParams
                        {
                            Credentials = crypto,
                            SecurityForShuttleFileCreation = default(SecStatus)
                        };
                    }
                    default:

                        throw new InvalidOperationException(
                            $"Unable to create shuttle file security parameters for " +
                            $"a given password because the type \"{parameters.Password.ContentType}\" " +
                            $"is unknown and not implemented.");
                }
            }

            // Fallback when the password, its data or its length is missing; all three security
            // flags are false.
            return new ShuttleFileSecurityParams
            {
                SecurityForShuttleFileCreation = new SecStatus
                {
                    Encrypted = false,
                    Signed = false,
                    UsePassword = false
                }
            };
        }

        /// <summary>
        /// Shows the export dialog prefilled from the previous result and returns null on cancel.
        /// Otherwise it splits the chosen path into directory and file name and copies the backup
        /// name and description. A password entered in the dialog is turned into Raw bytes so
        /// ExportAction can rebuild it as a SecureString.
        /// </summary>
        private static ShowExportDialogResult ShowExportDialogAction(DflApplicationShell shell,
            ShowExportDialogParameters parameters, ShowExportDialogResult previousResult)
        {
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, parameters))
            {
                var pwsDbmService = shell.Service<IPwsDbmService2>();

                var productivities = ((ProductivityCollection) parameters.Productivities).ToList();

                var exportDialogBehaviour = GetExportDialogBehaviour(shell.RootWorkItem);
                // On the first pass of ShowExportDialog previousResult is null; on a repeat pass
                // the dialog reopens with the values the user already entered.
                exportDialogBehaviour.UseValuesFromPreviousResult(previousResult);

                var exportDialogCreationParameters = new ExportDialogCreationParameters
                {
                    ComponentId = ComponentInformations.ComponentId,
                    Productivities = productivities,
                    Behaviour = exportDialogBehaviour
                };

                var exportDialog = pwsDbmService.CreateExportDialog(exportDialogCreationParameters);
                var dialogResult = (DialogResult) exportDialog.Show();
                // Null on cancel lets ShowExportDialog and its caller tell a cancelled dialog
                // apart from a returned result.
                if (dialogResult == DialogResult.Cancel)
                {
                    // We need the possibility to distinguish whether the user has not selected
                    // any backup file or the user has canceled the dialog.
                    return null;
                }

                // Example: C:\Backup\data.bak gives BackupFile "data.bak" and BackupPath
                // "C:\Backup". ExportAction recombines them with Path.Combine.
                var fileName = Path.GetFileName(exportDialog.FilePath);
                var fileDirectory = Path.GetDirectoryName(exportDialog.FilePath);
                var result = new ShowExportDialogResult
                {
                    BackupFile = fileName,
                    BackupPath = fileDirectory,
                    BackupName = exportDialog.BackupName,
                    BackupDescription = exportDialog.BackupDescription
                };

                var shuttleFileSecurityParameters = exportDialog.FileSecurity;
                if (shuttleFileSecurityParameters?.ShuttleFileSecurityParams != null
                    && shuttleFileSecurityParameters.ShuttleFileSecurityParams.Password != null)
                {
                    // Copies the SecureString into unmanaged ANSI memory and reads Length bytes
                    // back into a managed array. ZeroFreeGlobalAllocAnsi then clears and frees the
                    // unmanaged copy. The array is tagged Raw to match the Latin-1 decoding in
                    // CreateShuttleFileSecurityParameters.
                    var passwordPtr = Marshal.SecureStringToGlobalAllocAnsi(
                        shuttleFileSecurityParameters.ShuttleFileSecurityParams.Password);
                    var passwordBytes = new byte[shuttleFileSecurityParameters.ShuttleFileSecurityParams.Password.Length];
                    Marshal.Copy(passwordPtr, passwordBytes, 0, passwordBytes.Length);
                    Marshal.ZeroFreeGlobalAllocAnsi(passwordPtr);
                    result.Password.Set(PasswordContentType.Raw, passwordBytes);
                }

                Tracer.SetMethodReturnValue(trace, result);
                return result;
            }
        }

        // ReSharper disable once UnusedParameter.Local
        private static bool RepeatExportDialogAction(WorkItem workItem, ShowExportDialogParameters parameters,
            ShowExportDialogResult previousResult, out ShowExportDialogResult nextResult)
        {
            // Decides whether ShowExportDialog shows the dialog again. A null previous result
            // (cancel) ends the loop. If the description has characters ExportDialogBehaviour
            // rejects, a message is shown with the dialog title. OK repeats the dialog with the
            // old values kept in nextResult; any other answer ends the loop with nextResult null.
            // A valid description ends the loop unchanged.
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, previousResult))
            {
                nextResult = previousResult;
                if (previousResult == null)
                    return false;

                if (!ExportDialogBehaviour.IsValidArbitraryDataStringContent(previousResult.BackupDescription))
                {
                    var parametersForMessageBox =
                        new ShowMessageParameters(
                            "Torderel.Pws.LugW32.Dbm.BackupDescriptionContainsInvalidCharacters");
                    var behaviour = GetExportDialogBehaviour(workItem);
                    var productivities = (ProductivityCollection) parameters.Productivities;
                    var dialogTitle = behaviour.GetDialogTitle(productivities);
                    parametersForMessageBox.SetTitleParameters(new object[] {dialogTitle});
                    var messageBoxResult = ShowMessage(parametersForMessageBox);
                    // The answers are flags, so the Ok bit is tested rather than compared for
                    // equality.
                    if ((messageBoxResult.ResultingAnswers & MessageBoxResult.Ok) == MessageBoxResult.Ok)
                    {
                        Tracer.SetMethodReturnValue(trace, true);
                        return true;
                    }
                    nextResult = null;
                    Tracer.SetMethodReturnValue(trace, false);
                    return false;
                }
                Tracer.SetMethodReturnValue(trace, false);
                return false;
            }
        }

        /// <summary>
        /// Deletes the file only when it exists, so a missing file is not an error. Any exception
        /// from the check or the delete is traced and rethrown unchanged, which stops ExportAction
        /// before the service writes.
        /// </summary>
        private static void DeleteFileIfExists(string filePath)
        {
            using (Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, filePath))
            {
                try
                {
                    // File doesn't exist is no error but expected - delete if it exists.
                    var doesFileExists = File.Exists(filePath);
                    if (Tracer.ShouldTrace(Level.Method, "Torderel.Pws.Basis.Dbm.Default"))
                    {
                        Tracer.Verbose("Torderel.Pws.Basis.Dbm.Default",
                            $"doesFileExists = {doesFileExists}");
                    }

                    if (doesFileExists)
                    {
                        File.Delete(filePath);
                    }
                }
                catch (Exception ex)
                {
                    if (Tracer.ShouldTrace(Level.Error, "Torderel.Pws.Basis.Dbm.Error"))
                    {
                        Tracer.Verbose("Torderel.Pws.Basis.Dbm.Error", ex,
                            "The file already exists but an exception occurred while trying to delete it.");
                    }
                    throw;
                }
            }
        }

        /// <summary>
        /// A new behaviour is created on every call, so the dialog and the title lookup in
        /// RepeatExportDialogAction each get their own instance bound to the given work item.
        /// </summary>
        private static ExportDialogBehaviour GetExportDialogBehaviour(WorkItem workItem)
        {
            return new ExportDialogBehaviour(workItem);
        }

        /// <summary>
        /// Compares the export parameters with what querying the written file found. Each expected
        /// package must appear as both ChanceryData and ClientData, with the expected database
        /// version, metadata version "3.1", content type "CSV", and the same schema and table for
        /// every entity type. Query errors and queried packages whose logical name was not exported
        /// also count. All problems are collected into one AggregateException; null means none.
        /// </summary>
        private static Exception CompareExportWithQueryResult(ExportParameters parameters, QueryResult queryResult)
        {
            var comparer = new PackageDescriptionComparer();
            var errors = new List<Exception>();

            var packageTypes = new List<CompositePackageType>
            {
                CompositePackageType.ChanceryData,
                CompositePackageType.ClientData
            };

            // Validate that every package description is queried appropriately exact once.
            foreach (var packageToExport in parameters.Packages)
            {
                // Matching uses PackageDescriptionComparer against Item3.PackageDescription of
                // each queried tuple.
                var packageResults = queryResult.Packages.Where(
                    p => comparer.Equals(packageToExport, p.Item3.PackageDescription)).ToList();

                foreach (var packageTypeForExport in packageTypes)
                {
                    var typedPackageResults =
                        packageResults.Where(p => p.Item3.PackageType == packageTypeForExport).ToList();
                    var typedPackageResult = typedPackageResults.FirstOrDefault();

                    // A duplicate is reported only when more than one typed result exists and some
                    // Item1 value repeats among them. Two results with distinct Item1 values pass,
                    // and the first one is verified.
                    var hasManyPackagesResults = typedPackageResults.GroupBy(ks => ks.Item1).Where(p => p.Count() > 1).Any();
                    if (typedPackageResults.Count > 1 && hasManyPackagesResults)
                    {
                        errors.Add(new CriticalQueryMismatchException(
                            FormattableString.Invariant($"Found more than one eligible package descriptions for a single package. Searched package was \"{packageToExport.LogicalName}\". Found {typedPackageResults.Count} occurrences.")));
                    }

                    // Missing either type is an error, so a package found only as client data
                    // still fails on ChanceryData.
                    if (typedPackageResult == null)
                    {
                        errors.Add(new CriticalQueryMismatchException(
                            FormattableString.Invariant($"Found no eligible package description for a single package. Searched package was \"{packageToExport.LogicalName}\".")));
                    }
                    else
                    {
                        // Version and content checks apply to the first typed result only.
                        var queriedPackage = typedPackageResult.Item3;

                        // Verify version numbers.
                        if (string.CompareOrdinal(queriedPackage.DatabaseVersion, parameters.DatabaseVersion) != 0)
                        {
                            errors.Add(new CriticalQueryMismatchException(
                                FormattableString.Invariant($"Mismatch between expected database version of exported package and the actual database version. Expected \"{parameters.DatabaseVersion}\". Found \"{queriedPackage.DatabaseVersion}\". Package was \"{packageToExport.LogicalName}\".")));
                        }

                        if (string.CompareOrdinal(queriedPackage.MetadataVersion, "3.1") != 0)
                        {
                            errors.Add(new CriticalQueryMismatchException(
                                FormattableString.Invariant($"Mismatch between expected meta data version of exported package and the actual database version. Expected \"3.1\". Found \"{queriedPackage.MetadataVersion}\". Package was \"{packageToExport.LogicalName}\".")));
                        }

                        // Verify package content type.
                        if (string.CompareOrdinal(queriedPackage.PackageContentType,
                            "CSV") != 0)
                        {
                            errors.Add(new CriticalQueryMismatchException(
                                FormattableString.Invariant($"Mismatch between expected package content type and actual package content type. Expected \"CSV\". Found \"{queriedPackage.PackageContentType}\". Package was \"{packageToExport.LogicalName}\".")));
                        }

                        // Verify entity descriptions.
                        foreach (var packageToExportEntity in packageToExport.Entities)
                        {
                            // Entity types are matched by ordinal comparison, so letter case must
                            // agree exactly.
                            var entityTypeResults = queriedPackage.PackageDescription.Entities
                                .Where(p => string.CompareOrdinal(p.EntityType, packageToExportEntity.EntityType) == 0).ToList();

                            var entityTypeResult = entityTypeResults.FirstOrDefault();
                            if (entityTypeResults.Count > 1)
                            {
                                errors.Add(new CriticalQueryMismatchException(
                                    FormattableString.Invariant($"Found more than one eligible package entity for a single entity type. Search package/entity was \"{packageToExport.LogicalName}\"/\"{packageToExportEntity.EntityType}\". Found {entityTypeResults.Count} occurrences.")));
                            }

                            if (entityTypeResult == null)
                            {
                                errors.Add(new CriticalQueryMismatchException(
                                    FormattableString.Invariant($"Found no eligible package entity for a single entity type. Search package/entity was \"{packageToExport.LogicalName}\"/\"{packageToExportEntity.EntityType}\". Found {entityTypeResults.Count} occurrences.")));
                            }
                            else if(string.CompareOrdinal(entityTypeResult.Schema, packageToExportEntity.Schema) != 0
                                    || string.CompareOrdinal(entityTypeResult.TableName, packageToExportEntity.TableName) != 0)
                            {
                                errors.Add(new CriticalQueryMismatchException(
                                    FormattableString.Invariant($"Mismatch between expected and actual entity definition of an entity type. Package/entity was \"{packageToExport.LogicalName}\"/\"{packageToExportEntity.EntityType}\".")));
                            }
                        }
                    }
                }
            }

            // Verify error during querying was caused by reasons from outside the package.
            foreach (var errorEntry in queryResult.Errors)
            {
                // Each query error becomes its own mismatch. The key supplies the package and its
                // stream index; the value supplies the error text and, when present, the logical
                // name.
                errors.Add(new CriticalQueryMismatchException(FormattableString.Invariant($"Error \"{errorEntry.Value.Item2}\" for \"{errorEntry.Value.Item1?.PackageDescription?.LogicalName}\". Package \"{errorEntry.Key.Item1}\" at stream index {errorEntry.Key.Item2}.")));
            }

            // Verify that no excess packages are contained.
            var descriptionLogicalNames = new HashSet<string>(
                parameters.Packages.Select(s => s.LogicalName));
            // A HashSet<string> contains null only if null was added, so a queried package whose
            // Item2 is null counts as excess unless an exported package has a null logical name.
            foreach (var packageResult in queryResult.Packages)
            {
                if (!descriptionLogicalNames.Contains(packageResult.Item2?.LogicalName))
                {
                    errors.Add(new CriticalQueryMismatchException(
                        FormattableString.Invariant($"Found unexpected excess package. Found package was \"{packageResult.Item2?.LogicalName}\".")));
                }
            }

            if (errors.Count > 0)
            {
                return new AggregateException(
                    FormattableString.Invariant($"One ore more errors occurred validating the backup file \"{parameters.BackupFile}\"."),
                    errors);
            }

            return null;
        }

        /// <summary>
        /// Performs the action to display the import dialog. This dialogs then is used to set the parameters used for
        /// a subsequent call to <see cref="Import"/>.
        /// </summary>
        /// <param name="parameters">
        /// The parameters describing the scope of the operation and additional context.
        /// </param>
        /// <returns>
        /// Returns a <see cref="ShowImportDialogResult"/> that incorporates the dialog result and the selected values.
        /// </returns>
        [CLSCompliant(false)]
        public static ShowImportDialogResult ShowImportDialog(ShowImportDialogParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            ShowImportDialogResult result = null;
            // Single pass with no repeat loop, unlike ShowExportDialog; null means the dialog was
            // cancelled.
            using (var shell = new DflApplicationShell(b => { result = ShowImportDialogAction(b, parameters); }))
            {
                shell.Run();
            }
            return result;
        }

        /// <summary>
        /// Performs the action to import data from Bazi to Berater.
        /// </summary>
        /// <param name="parameters">
        /// The parameters describing the scope of the operation and additional context.
        /// </param>
        [CLSCompliant(false)]
        public static void Import(ImportParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            using (var shell = new DflApplicationShell(b => { ImportAction(b, parameters); }))
            {
                shell.Run();
            }
        }

        /// <summary>
        /// Stores the import parameters and a progress proxy in the root work item state, builds
        /// file security from the password in the parameters, and imports the selected
        /// productivities from the source file with a LugDmtAnalyzer. The proxy has no transform,
        /// so import reports over the whole range. Failures are thrown as one AggregateException;
        /// unlike export, no file is moved.
        /// </summary>
        private static void ImportAction(DflApplicationShell shell, ImportParameters parameters)
        {
            using (var traceScope = new TraceScope(BaziComponent.FacadeModule.Import, "Import"))
            using (Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, parameters))
            {
                // Pass in our ImportParameters (WorkItem extension mechanism to bypass DBMpro / DBM.Pws).
                shell.RootWorkItem.State["__ImportParameters__"] = parameters;

                // Pass in a progress proxy (WorkItem extension mechanism to bypass DBMpro / DBM.Pws).
                shell.RootWorkItem.State["__Progress__"] = new ProgressProxy(parameters.ProgressBarUpdater);

                var analyzer = new LugDmtAnalyzer();
                var pwsDbmService = shell.Service<IPwsDbmService2>();

                var productivities = (ProductivityCollection) parameters.Productivities;
                var source = parameters.Source;

                // Resolves to the ImportParameters overload, whose handling of DbmEncrypted
                // passwords differs from the export overload.
                var fileSecurity = CreateFileSecurity(shell, parameters);
                using (var appServerProvider = new DmtAppServerProvider())
                {
                    // Uses the same step name as QueryFileMetadata and ShowImportDialogAction.
                    // Reading ComponentInformations throws if no component information was set.
                    var importParameters = new Torderel.Pws.Basis.Dbm.Interface.Services.ImportParameters
                    {
                        StepName = "Torderel.Pws.LugW32.Dbm.Import.Shuttle",
                        ComponentId =
                            ComponentInformations.ComponentId,
                        DataCategory =
                            "Database",
                        Productivities = productivities,
                        FilePath = source,
                        FileSecurity = fileSecurity,
                        AppAuftragAnalyzer = analyzer,
                        AppServerProvider = appServerProvider,
                        ProgressEventHandler = new ProgressEventHandlerFake()
                    };

                    var importResult = AnalyzeDbmTransferResults(pwsDbmService.Import(importParameters));
                    if (importResult != null)
                    {
                        throw importResult;
                    }
                }

                // Marked done only after the service reported no failures.
                traceScope.Done();
            }
        }

        /// <summary>
        /// Opens the import dialog with the behaviour for the productivity type and returns null on
        /// cancel. Otherwise it collects the source file, data path, database version from the
        /// file's META decoration, content type and selected productivities. For an encrypted file,
        /// the password entered in the dialog is converted to decryption bytes for that file before
        /// leaving the shell.
        /// </summary>
        private static ShowImportDialogResult ShowImportDialogAction(DflApplicationShell shell, ShowImportDialogParameters parameters)
        {
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, parameters))
            {
                var analyzer = new LugDmtAnalyzer();
                var pwsDbmService = shell.Service<IPwsDbmService2>();

                // Throws NotImplementedException before any dialog appears when the type is
                // neither TaxOffice nor Client.
                var behaviour = GetImportDialogBehaviour(shell.RootWorkItem, parameters.ProductivityType);

                using (var appServerProvider = new DmtAppServerProvider())
                {
                    var importDialogCreationParameters = new ImportDialogCreationParameters
                    {
                        ComponentId =
                            ComponentInformations.ComponentId,
                        DataCategory = "Database",
                        StepName = "Torderel.Pws.LugW32.Dbm.Import.Shuttle",
                        AppAuftragAnalyzer = analyzer,
                        Behaviour = behaviour,
                        AppServerProvider = appServerProvider
                    };

                    var importDialog = pwsDbmService.CreateImportDialog(importDialogCreationParameters);
                    var dialogResult = (DialogResult) importDialog.Show();
                    if (dialogResult == DialogResult.Cancel)
                        return null; // the null version is only valid if cancel is pressed a broken return value (state = null) is not created - we do not want to return it.

                    var fileName = importDialog.FileInfo.FilePath;

                    var dataPath = importDialog.DataPath;

                    // Reads the decoration from the first productivity in the file's public
                    // metadata, under the same key ExportAction writes.
                    var fileMetaDataDecoration
                        = MetadataFactory.Deserialize<FileMetadata>(
                            ProductivityDecorator.FindDecorationValue(
                                importDialog.FileInfo.PwsPublicFileMetaData.Productivities.FirstOrDefault(),
                                "Torderel.Pws.Lug.Bazi::META"));

                    var databaseVersion = fileMetaDataDecoration.DatabaseVersion;

                    // Only CSV and ASC files are accepted. Other types throw
                    // ArgumentOutOfRangeException here, after the dialog has already closed.
                    var packageContentType = GetPackageContentType(importDialog.FileInfo.FileType);

                    var result = new ShowImportDialogResult
                    {
                        Source = fileName,
                        Datapath = dataPath,
                        DatabaseVersion = databaseVersion,
                        PackageContentType = packageContentType
                    };
                    ((ProductivityCollection) result.Productivities).AddRange(importDialog.SelectedProductivities);

                    // For unencrypted files no password is set here. Import then takes the
                    // no-password branch when Password or its data is missing or empty.
                    if (importDialog.FileInfo.IsEncrypted)
                    {
                        var fileSecurity = importDialog.FileSecurity;
                        // The conversion needs the root work item's services and the file name, so
                        // it must happen while the shell is running, just as in
                        // CreatePasswordForDecryptionAction.
                        result.Password.Set(
                            fileSecurity.ShuttleFileSecurityParams.Password.ToMarshalledDecryption(
                                shell.RootWorkItem.Services, fileName));
                    }

                    Tracer.SetMethodReturnValue(trace, result);
                    return result;
                }
            }
        }

        /// <summary>
        /// TaxOffice productivities get the chancery behaviour and Client productivities the plain
        /// one; every other value throws.
        /// </summary>
        private static ImportDialogBehaviour GetImportDialogBehaviour(WorkItem workItem,
            ProductivityType productivityType)
        {
            switch (productivityType)
            {
                case ProductivityType.TaxOffice:
                    return new ImportDialogChanceryBehaviour(workItem);
                case ProductivityType.Client:
                    return new ImportDialogBehaviour(workItem);
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Maps the file type to the content-type string stored in the result;
        /// CompareExportWithQueryResult expects "CSV" for exported packages.
        /// </summary>
        private static string GetPackageContentType(FileType importFileType)
        {
            switch (importFileType)
            {
                case FileType.Csv:
                    return "CSV";
                case FileType.Asc:
                    return "ASC";
                default:
                    throw new ArgumentOutOfRangeException(nameof(importFileType),
                                                          string.Format(
                                                              CultureInfo.InvariantCulture,
                                                              "The given importFileType of \"{0}\" is not supported.",
                                                              importFileType));
            }
        }

        private static IFileSecurity CreateFileSecurity(DflApplicationShell shell, ImportParameters parameters)
        {
            Guard.ArgumentNotNull(shell, nameof(shell));
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            return new ShuttleFileSecurity(CreateShuttleFileSecurityParameters(parameters));
        }

        /// <summary>
        /// Import counterpart of the export method. Raw passwords are handled identically. A
        /// DbmEncrypted password is passed on as a copy of its serialized bytes, with full creation
        /// security and no signature check. The missing-password fallback is the same.
        /// </summary>
        private static ShuttleFileSecurityParams CreateShuttleFileSecurityParameters(ImportParameters parameters)
        {
            if (parameters.Password != null         // A password might be unspecified.
                && parameters.Password.Data != null // Data might not be set.
                && parameters.Password.Data.Length > 0)// Data shouldn't be empty.
            {
                // Convert the given byte array according to its content type.
                switch (parameters.Password.ContentType)
                {
                    case PasswordContentType.Raw:
                    {
                        var secureString = new SecureString();
                        var rawPassword = parameters.Password.AsLatin1EncodedString();
                        foreach (var character in rawPassword)
                            secureString.AppendChar(character);

                        return new ShuttleFileSecurityParams
                        {
                            Password = secureString,
                            SignatureCheckParms = new SignatureCheckParams
                            {
                                CheckMode = SignatureCheckParams.Mode.CheckSignatureAndDecrypt
                            },
                            SecurityForShuttleFileCreation = new SecStatus
                            {
                                Encrypted = true,
                                Signed = true,
                                UsePassword = true
                            }
                        };
                    }
                    // Select(s => s).ToArray() builds a new array, so later changes to the
                    // caller's Data array do not reach these credentials.
                    case PasswordContentType.DbmEncrypted:
                    {
                        // Steps needed to convert the internal representation of ICryptoCreds
                        // into a protocol conform format. This is either done by using
                        // the internal ToContractedEncryption function. The analoguous
                        // counter part (DEcryption) converts the protocol conform format
                        // into the internal one. Finally the streamed format is version 1
                        // (it has to be 1 as DBM 2 compatibility needs to be assured).
                        return new ShuttleFileSecurityParams
                        {
                            CredentialsSerialized = parameters.Password.Data.Select(s => s).ToArray(),
                            SecurityForShuttleFileCreation = new SecStatus
                            {
                                Encrypted = true,
                                Signed = true,
                                UsePassword = true
                            },
                            // For import we do not care if the password for the signature is correct.
                            SignatureCheckParms = new SignatureCheckParams
                            {
                                CheckMode = SignatureCheckParams.Mode.CheckNoSignature
                            }
                        };
                    }
                    default:

                        throw new InvalidOperationException(
                            $"Unable to create shuttle file security parameters for " +
                            $"a given password because the type \"{parameters.Password.ContentType}\" " +
                            $"is unknown and not implemented.");
                }
            }

            return new ShuttleFileSecurityParams
            {
                SecurityForShuttleFileCreation = new SecStatus
                {
                    Encrypted = false,
                    Signed = false,
                    UsePassword = false
                }
            };
        }

        /// <summary>
        /// Performs the action to display a generic message dialog to the user.
        /// </summary>
        /// <param name="parameters">The parameters describing the scope of the operation and additional context.</param>
        public static ShowMessageResult ShowMessage(ShowMessageParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            ShowMessageResult result = null;
            // Returns what the message work item reports after it closes. RepeatExportDialogAction
            // and DisplayReasonWhyDatapathDialogActionIsUnavailable call this public method, so
            // each message gets its own shell even inside another operation.
            using (var shell = new DflApplicationShell(b =>
                        {
                            result = ShowMessageAction(b, parameters);
                        }))
            {
                shell.Run();
            }
            return result;
        }

        /// <summary>
        /// Performs the action to display a dialog to manage data in the communication center
        /// (show and delete those data).
        /// </summary>
        /// <param name="parameters">
        /// The parameters describing the scope of the operation and additional context.
        /// </param>
        [CLSCompliant(false)]
        public static CommunicationCenterDataManagementDialogResult ShowCommunicationCenterDataManagementDialog(
            CommunicationCenterDataManagementDialogParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            CommunicationCenterDataManagementDialogResult result = null;
            // Same shell pattern; the result is whatever the dialog work item reports after Run.
            using (var shell = new DflApplicationShell(
                b => { result = ShowCommunicationCenterDataManagementDialogAction(b, parameters); }))
            {
                shell.Run();
            }
            return result;
        }

        /// <summary>
        /// Performs the action to display a dialog to move / copy data paths.
        /// </summary>
        /// <param name="parameters">
        /// The parameters describing the scope of the operation and additional context.
        /// </param>
        [CLSCompliant(false)]
        public static DatapathDialogResult ShowDatapathDialog(DatapathDialogParameters parameters)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));

            DatapathDialogResult result = null;
            // Returns null when fewer than two datapaths exist. A result with a null
            // SelectedDatapath means the dialog was cancelled.
            using (var shell = new DflApplicationShell(b => { result = ShowDatapathDialogAction(b, parameters); }))
            {
                shell.Run();
            }
            return result;
        }

        private static ShowMessageResult ShowMessageAction(DflApplicationShell shell, ShowMessageParameters parameters)
        {
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, parameters))
            {
                var messageWorkItem = shell.GetWorkItem<MessageWorkItem>();

                // Update the message box text etc. and run the work item. This will display the message box.
                messageWorkItem.UpdateWithParameters(parameters);
                // Parameters must be applied before Run, because Run displays the message box and
                // Result is read only after it closes.
                messageWorkItem.Run();

                // Return the message box's result (the button that was pressed).
                var result = messageWorkItem.Result;
                Tracer.SetMethodReturnValue(trace, result);
                return result;
            }
        }

        private static CommunicationCenterDataManagementDialogResult ShowCommunicationCenterDataManagementDialogAction(
            DflApplicationShell shell, CommunicationCenterDataManagementDialogParameters parameters)
        {
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, parameters))
            {
                // A consultant number of 0 is normalised to null before the parameters are passed
                // on. The caller's parameter object is changed in place and still holds null after
                // the call.
                var communicationCenterDataManagementDialogWorkItem =
                    shell.GetWorkItem<CommunicationCenterDataManagementDialogWorkItem>();

                // If we've got a kanzlei call with kanzleinumber = 0 we "correct" the value to be null (we're getting it
                // this way when using the Argument.cs struct for Kanzleinumber (static helper which handles the
                // "unassigned" status when casting from/to int.
                // As UnassignedKanzleiNumberOrNull is an int? in the comm center dialog code we do this default/null
                // assignment here (hopefully one day we will use TORDEREL framework types, i.e. Consultant.
                // No clue why nullable int? is used - There is no support in client / chancery now as the value is
                // recomputed inside the dialog anew and created as a non-nullable int?. I do not want to change the
                // calling code so this is a good compromise.
                parameters.ConsultantNumber =
                    (parameters.ConsultantNumber == null || parameters.ConsultantNumber == 0 ? null : parameters.ConsultantNumber);

                // Update the dialog parameters and run the work item. This will display the dialog.
                communicationCenterDataManagementDialogWorkItem.UpdateWithParameters(parameters);
                communicationCenterDataManagementDialogWorkItem.Run();

                // Return the dialog's result.
                var result = communicationCenterDataManagementDialogWorkItem.Result;
                Tracer.SetMethodReturnValue(trace, result);
                return result;
            }
        }

        /// <summary>
        /// Prepares the datapath work item, first with the plain move or copy behaviour, to count
        /// available directories. With fewer than two, a message explains why and null is returned
        /// without showing the dialog. Otherwise the behaviour is replaced by the variant without
        /// the current datapath, a client name provider is attached, and the dialog runs.
        /// </summary>
        private static DatapathDialogResult ShowDatapathDialogAction(DflApplicationShell shell,
            DatapathDialogParameters parameters)
        {
            using (var trace = Tracer.TraceMethod(Level.Method, "Torderel.Pws.LugW32.Dbm", null, shell, parameters))
            {
                var datapathDialogWorkItem = shell.GetWorkItem<IDatapathDialogWorkItem>();

                // Component id and the "Database" category must match the values used when
                // counting directories below.
                datapathDialogWorkItem.ComponentId = ComponentInformations.ComponentId;
                datapathDialogWorkItem.DataCategoryName = "Database";
                datapathDialogWorkItem.Productivities = (ProductivityCollection)parameters.Productivities;

                // The help key is resolved only when help is requested; an unsupported action
                // yields a null key.
                datapathDialogWorkItem.HelpTopicRequested += (e, args) =>
                    {
                        var helpManager = shell.Service<IHelpManager>();
                        var helpLinkKey = GetHelpLinkKeyForDatapathDialogAction(parameters.DialogAction);
                        HelpExtensions.ShowHelp((UIWorkItem) datapathDialogWorkItem, helpManager, helpLinkKey);
                    };

                // Must come before the directory check, which reads available directories from the
                // behaviour installed here.
                CreateAndSetDatapathDialogBehaviour(parameters, datapathDialogWorkItem);

                // Return if not enough directories are attached to the directory - in such a 
                // case the user needs to be instructed that the specific operation is not available at the moment.
                if (NotEnoughDatapathDirectoriesAvailable(datapathDialogWorkItem))
                {
                    DisplayReasonWhyDatapathDialogActionIsUnavailable(parameters, datapathDialogWorkItem);
                    return null;
                }

                // For changing the default path we need a "special" behaviour.
                CreateAndSetDatapathDialogBehaviourWithoutCurrentDatapath(parameters, datapathDialogWorkItem);

                // Set after the second behaviour is installed, because the provider belongs to the
                // behaviour object the dialog runs with.
                datapathDialogWorkItem.Behaviour.ClientNameProvider = new ClientNameProvider(
                        productivity =>
                            productivity.GetClientName());

                datapathDialogWorkItem.Run();

                var selectedDirectory = datapathDialogWorkItem.SelectedDirectory;

                var result = new DatapathDialogResult();
                // SelectedDirectory is null when the dialog was cancelled, leaving
                // SelectedDatapath unset.
                if (selectedDirectory != null) // Cancel => null
                {
                    result.SelectedDatapath = selectedDirectory.Path;
                }

                Tracer.SetMethodReturnValue(trace, result);
                return result;
            }
        }

        /// <summary>
        /// Move and Copy select their behaviour; any other action throws InvalidOperationException
        /// before anything is shown.
        /// </summary>
        private static void CreateAndSetDatapathDialogBehaviour(DatapathDialogParameters parameters,
            IDatapathDialogWorkItem workItem)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));
            Guard.ArgumentNotNull(workItem, nameof(workItem));

            switch (parameters.DialogAction)
            {
                case DatapathDialogAction.Move:
                    workItem.CreateAndSetBehaviour<MoveDatapathDialogBehaviour>();
                    return;
                case DatapathDialogAction.Copy:
                    workItem.CreateAndSetBehaviour<CopyDatapathDialogBehaviour>();
                    return;
                default:
                    throw new InvalidOperationException(
                        FormattableString.Invariant($"Can not show a datapath dialogue with the action \"{parameters.DialogAction}\" (action not supported)."));
            }
        }

        private static void CreateAndSetDatapathDialogBehaviourWithoutCurrentDatapath(
            DatapathDialogParameters parameters, IDatapathDialogWorkItem workItem)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));
            Guard.ArgumentNotNull(workItem, nameof(workItem));

            switch (parameters.DialogAction)
            {
                case DatapathDialogAction.Move:
                    workItem.CreateAndSetBehaviour<MoveDatapathDialogWithoutCurrentDatapathBehaviour>();
                    return;
                case DatapathDialogAction.Copy:
                    workItem.CreateAndSetBehaviour<CopyDatapathDialogWithoutCurrentDatapathBehaviour>();
                    return;
                default:
                    throw new InvalidOperationException(
                        FormattableString.Invariant($"Can not show a datapath dialogue with the action \"{parameters.DialogAction}\" (action not supported)."));
            }
        }

        /// <summary>
        /// Counts directories for this component in the "Database" category; at least two are
        /// required. Example: one directory returns true and the dialog is skipped.
        /// </summary>
        private static bool NotEnoughDatapathDirectoriesAvailable(IDatapathDialogWorkItem workItem)
        {
            var availableDirectories =
                workItem.Behaviour.GetAvailableDirectories(ComponentInformations.ComponentId, "Database").ToList();
            return availableDirectories == null || availableDirectories.Count < 2;
        }

        /// <summary>
        /// Chooses the message text: no directories gives the NoDatapaths text, and exactly one
        /// gives the move- or copy-specific text. The title comes from the current behaviour and
        /// productivities, and the message runs through ShowMessage in its own shell.
        /// </summary>
        private static void DisplayReasonWhyDatapathDialogActionIsUnavailable(DatapathDialogParameters parameters,
            IDatapathDialogWorkItem workItem)
        {
            Guard.ArgumentNotNull(parameters, nameof(parameters));
            Guard.ArgumentNotNull(workItem, nameof(workItem));

            var availableDirectories =
                workItem.Behaviour.GetAvailableDirectories(ComponentInformations.ComponentId, "Database");
            var title = workItem.Behaviour.GetTitle(ComponentInformations.ComponentId, (ProductivityCollection)parameters.Productivities);

            string resourceId;
            if (availableDirectories == null || !availableDirectories.Any())
            {
                resourceId = "Torderel.Pws.LugW32.Dbm.NoDatapaths";
            }
            else
            {
                switch (parameters.DialogAction)
                {
                    case DatapathDialogAction.Move:
                        resourceId = "Torderel.Pws.LugW32.Dbm.OnlyASingleDatapath";
                        break;
                    case DatapathDialogAction.Copy:
                        resourceId = "Torderel.Pws.LugW32.Dbm.OnlyASingleDatapathForCopyAction";
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }

            ShowMessage(new ShowMessageParameters(resourceId)
                .SetTitleParameters(new object[]{
                    title
                }));
        }

        /// <summary>
        /// An unsupported action is traced at critical level and returns null instead of throwing,
        /// so the help request continues with a null key.
        /// </summary>
        private static string GetHelpLinkKeyForDatapathDialogAction(DatapathDialogAction action)
        {
            switch (action)
            {
                case DatapathDialogAction.Move:
                    return "Torderel.Pws.LugW32.Dbm.Help.DatapathMove";
                case DatapathDialogAction.Copy:
                    return "Torderel.Pws.LugW32.Dbm.Help.DatapathCopy";
                default:
                    if (Tracer.ShouldTrace(Level.Critical, "Torderel.Pws.LugW32.Dbm.Critical"))
                        Tracer.Critical("Torderel.Pws.LugW32.Dbm.Critical", null,
                            "Can not return help link key for action \"{0}\".", action);
                    return null;
            }
        }
    }
}
