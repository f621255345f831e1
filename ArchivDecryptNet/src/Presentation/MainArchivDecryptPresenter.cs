/*
 * Drives the decrypt dialog: it wires the view's events, starts the form's message loop, and on OK
 * runs the whole export inside the progress-bar manager's RunMethod. The index.xm_ file in the
 * source folder is decrypted first, and its URL elements name the data files. Each data file is
 * then decrypted in parallel and written under its plain name to the destination folder. Only
 * after that loop are index.xml and the schema file written, so a failure on any data file skips
 * them. Every decryption reads the password from View.DecryptPassword, which the password-changed
 * handler keeps in step with the text box.
 */
namespace ArchivDecryptNet.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Security.Authentication;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml.Linq;

    using ArchivDecryptNet.Decryption;
    using ArchivDecryptNet.Interface;

    using ArchivInterface;
    using ArchivInterface.Encryption;
    using ArchivInterface.ProgressBar;

    public class MainArchivDecryptPresenter : IMainArchivDecryptPresenter
    {
        /// <summary>
        /// Schema file that CopyDtdFile copies from the source to the destination folder; if it is
        /// absent the run ends in the error box even though all data files were already written.
        /// </summary>
        private const string DtdFileName = "gdpdu-01-09-2004.dtd";

        public IMainArchivDecryptView View { get; }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are removed unless DEBUG is
        /// defined, so in release builds count keeps the value it had in GetIdealThreadsCount.
        /// </summary>
        [Conditional("DEBUG")]
        private void GetThreadCountWhileDebugging(ref int count)
        {
            // Debug-Modus für bessere/einfachere Stacktrace-Analyse nur 1 Thread verwenden
            count = 1;
        }

        public MainArchivDecryptPresenter(IMainArchivDecryptView mainView)
        {
            View = mainView;
        }

        public void LoadView()
        {
            // Handlers must be attached before Application.Run, because Application.Run does not
            // return until the form closes.
            SubscribeToViewEvents();
            // Defaults: the source is the folder of the running assembly and the destination is
            // the user's temp folder.
            View_InitializePaths();

            // Hier muss die Application.Run-Methode aufgerufen werden, weil der Taskmanager sonst den Prozess als nicht
            // responsive ansieht. Das Programm blockiert aber nicht, weil andere Aktionen ausgeführt werden.
            if (View is Form mainArchivDecryptView)
            {
                Application.Run(mainArchivDecryptView);
            }
        }

        private void SubscribeToViewEvents()
        {
            View.OkClicked += View_OkClicked;
            View.ChoosePathSourceClicked += View_ChoosePathSourceClicked;
            View.ChoosePathDestinationClicked += View_ChoosePathDestinationClicked;
            View.DecryptPasswordChanged += View_DecryptPasswordChanged;
            View.BtnHelpClicked += View_BtnHelpClicked;
            View.BtnInfoClicked += View_BtnInfoClicked;
        }

        private void View_InitializePaths()
        {
            View.PathSource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            View.PathDestination = Path.GetTempPath();
        }

        private void View_ChoosePathSourceClicked(object sender, EventArgs e)
        {
            // ChooseFolder returns the given path on cancel, so cancelling the dialog keeps the shown path.
            View.PathSource = ChooseFolder(View.PathSource);
        }

        private void View_ChoosePathDestinationClicked(object sender, EventArgs e)
        {
            View.PathDestination = ChooseFolder(View.PathDestination);
        }

        private void View_DecryptPasswordChanged(object sender, EventArgs e)
        {
            // Casts sender to TextBox, so the view must raise this event with the password box as
            // sender, or the cast throws.
            View.DecryptPassword = ((TextBox)sender).Text;
        }

        /// <summary>
        /// Casts sender to Form, so the view must raise this event with itself as sender.
        /// </summary>
        private void View_BtnHelpClicked(object sender, EventArgs e)
        {
            // Das eventReveiver-Objekt müssen auf "IDD_ARCHIVDECRYPT_DIALOG.htm" gesetzt werden, damit die Hilfe auf
            // das Programm hin verlinkt ist.
            Help.ShowHelp((Form)sender, LaHelpFile.LaHelpFileName, HelpNavigator.Topic, LaHelpFile.ArchivDecryptTopicName);
        }

        private void View_BtnInfoClicked(object sender, EventArgs e)
        {
            var aboutArchivDecryptView = new AboutArchivDecryptView();
            aboutArchivDecryptView.ShowDialog(View as Form);
        }

        private void View_OkClicked(object sender, EventArgs e)
        {
            // Validation is left to the view; when it fails nothing is read or written.
            if (!View.IsInputValid())
            {
                return;
            }

            var sourcePath = View.PathSource;
            var destinationPath = View.PathDestination;
            var progressBarManager = InstanceCreator.GetInstanceOf<IProgressBarManager>();
            // Starts as the success text. The loop or the catch block replaces it, and the check
            // after RunMethod closes the form only while it still equals the success text.
            var exportResultMessage = ArchivDecryptMessageIDs.DecryptResultSuccessMsg;

            progressBarManager.RunMethod(
                () =>
                    {
                        progressBarManager.UpdateText("Index.xml wird entschlüsselt...");

                        try
                        {
                            // The encrypted index uses the same naming the data files use below:
                            // the plain name with its last character replaced by an underscore.
                            var indexFile = Path.Combine(sourcePath, "index.xm_");

                            if (!File.Exists(indexFile))
                            {
                                throw new FileNotFoundException("Die Datei index.xm_ konnte im Exportverzeichnis nicht gefunden werden.");
                            }

                            // A wrong password surfaces here as the InvalidCredentialException
                            // from DecryptFile, and the catch block shows it without a stack
                            // trace.
                            var indexContent = DecryptFile(indexFile);
                            var parsedXmlContent = XDocument.Parse(indexContent);
                            // The text of every URL element, in document order; a duplicate entry
                            // is decrypted and written twice.
                            var csvFileNames = GetCsvFileNames(parsedXmlContent);

                            progressBarManager.UpdateText("Daten werden entschlüsselt ...");
                            // Shared counter, raised with Interlocked because several loop bodies
                            // can finish at the same moment.
                            var progress = 0;
                            var progressLock = new object();
                            var parallelOptions = new ParallelOptions { MaxDegreeOfParallelism = GetIdealThreadsCount() };
                            // Serialises the cancel check, so only one thread asks the user at a
                            // time and the flag is reset once per question.
                            var cancelLock = new object();

                            Parallel.ForEach(
                                csvFileNames,
                                parallelOptions,
                                (fileName, loopState) =>
                                    {
                                        lock (cancelLock)
                                        {
                                            if (progressBarManager.CancellationPending)
                                            {
                                                var result = progressBarManager.ShowMessageBox(
                                                    ArchivDecryptMessageIDs.CancellationMsg,
                                                    "Abbruch",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question);

                                                if (result == DialogResult.Yes)
                                                {
                                                    // Parallel.ForEach still runs iterations with a
                                                    // lower index than the breaking one. The
                                                    // LowestBreakIteration check below makes those
                                                    // iterations return without writing a file.
                                                    loopState.Break();
                                                }

                                                // The flag is reset on Yes and on No alike, so after
                                                // a No the loop goes on and a later cancel request
                                                // asks again.
                                                progressBarManager.ResetCancellation();
                                            }
                                        }

                                        if (loopState.LowestBreakIteration != null)
                                        {
                                            // Several threads may set this, but they all write the
                                            // same value.
                                            exportResultMessage = ArchivDecryptMessageIDs.DecryptResultCancelMsg;
                                            return; // (nach einem Break gibt es fehlende Dateien, deshalb muss abgebrochen werden)
                                        }

                                        var encryptedFileName = new StringBuilder(fileName);

                                        // Example: data.csv becomes data.cs_, while a name already
                                        // ending in '_' is used as it is. An empty name makes the
                                        // indexer throw.
                                        if (!encryptedFileName[fileName.Length - 1].Equals('_'))
                                        {
                                            encryptedFileName[fileName.Length - 1] = '_';
                                        }

                                        // The encrypted source and the output path both go through
                                        // CombineWithinFolder, so a URL such as ..\x.csv or an
                                        // absolute path throws instead of reaching outside the
                                        // chosen folders.
                                        var encryptedFilePath = CombineWithinFolder(sourcePath, encryptedFileName.ToString());

                                        // A missing data file aborts the whole run through the
                                        // catch block, so index.xml and the schema file are not
                                        // written.
                                        if (!File.Exists(encryptedFilePath))
                                        {
                                            throw new FileNotFoundException($"Die Datei {new FileInfo(encryptedFilePath).Name} konnte im Exportverzeichnis nicht gefunden werden.");
                                        }

                                        var outPutFilePath =
                                            CombineWithinFolder(destinationPath, fileName);
                                        var csvContent = DecryptFile(encryptedFilePath);
                                        // Encoding.Default is the system ANSI code page under .NET
                                        // Framework; an existing output file is overwritten.
                                        File.WriteAllText(outPutFilePath, csvContent, Encoding.Default);
                                        lock (progressLock)
                                        {
                                            var currentProgress = Interlocked.Increment(ref progress);
                                            // Progress is reported in completion order, for example 3
                                            // of 10 after the third file finishes, whichever file that
                                            // was.
                                            progressBarManager.UpdateProgress(currentProgress, csvFileNames.Count);
                                        }

                                        // Holds the worker for 30 ms after each file; with 4
                                        // threads and 100 files this adds at least about 750 ms in
                                        // total.
                                        Task.Delay(30).Wait();
                                    });

                            var indexFilePath = Path.Combine(destinationPath, "index.xml");

                            // The index is saved exactly as parsed before the loop, and it is
                            // saved after a cancel too, so it can list files that were not
                            // produced.
                            parsedXmlContent.Save(indexFilePath);
                            // Throws when the schema file is absent, which sends the run into the
                            // catch block after the index has been saved.
                            CopyDtdFile(sourcePath, destinationPath);
                            progressBarManager.ShowMessageBox(exportResultMessage, ArchivDecryptMessageIDs.DecryptResultTitleMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from inside Parallel.ForEach arrive wrapped in
                            // AggregateException, so their own message appears only in the
                            // inner-exception part of this text.
                            var innerException = ex.InnerException != null ? Environment.NewLine + Environment.NewLine + "Innerexception: " + ex.InnerException.Message : string.Empty;
                            var stackTrace = ex.StackTrace?.Length > 0 ? Environment.NewLine + Environment.NewLine + "StackTrace: " + ex.StackTrace : string.Empty;
                            var innerExceptionStackTrace = ex.InnerException?.StackTrace?.Length > 0 ? Environment.NewLine + Environment.NewLine + "Innerexception StackTrace: " + ex.InnerException?.StackTrace : string.Empty;
                            // Only a direct InvalidCredentialException, that is a wrong password
                            // on the index, shows its bare message; everything else adds the inner
                            // message and both stack traces when they are present.
                            var messageBoxContent = ex is InvalidCredentialException ? ex.Message : ex.Message + innerException + stackTrace + innerExceptionStackTrace;

                            exportResultMessage = ArchivDecryptMessageIDs.DecryptErrorMsg;
                            progressBarManager.ShowMessageBox(
                                messageBoxContent,
                                ArchivDecryptMessageIDs.DecryptErrorTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    });

            // On cancel or error the form stays open, so the user can change the password or paths
            // and try again.
            if (exportResultMessage.Equals(ArchivDecryptMessageIDs.DecryptResultSuccessMsg))
            {
                (View as Form)?.Close();
            }
        }

        /// <summary>
        /// Resolves fileName against baseFolder and returns the full path only if it stays inside
        /// that folder; a null or empty base means the working directory. The trailing separator
        /// keeps C:\out from accepting C:\output\a.csv, and the comparison ignores case as Windows
        /// paths do. Example: base C:\out with sub\a.csv gives C:\out\sub\a.csv, while ..\a.csv
        /// resolves to C:\a.csv and throws InvalidDataException.
        /// </summary>
        private static string CombineWithinFolder(string baseFolder, string fileName)
        {
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
            var fullPath = Path.GetFullPath(Path.Combine(basePath, fileName));
            var separator = Path.DirectorySeparatorChar.ToString();
            var basePrefix = basePath.EndsWith(separator) ? basePath : basePath + separator;

            if (!fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException($"Der Dateiname {fileName} aus der index.xml verweist auf einen Pfad außerhalb des Verzeichnisses {basePath}.");
            }

            return fullPath;
        }

        /// <summary>
        /// Copies the schema file and overwrites an existing copy. It throws when the source file
        /// is absent, so the run reports an error rather than success.
        /// </summary>
        private void CopyDtdFile(string sourcePath, string destPath)
        {
            var dtdFile = Path.Combine(sourcePath, DtdFileName);

            if (File.Exists(dtdFile))
            {
                var dtdDestFilePath = Path.Combine(destPath, DtdFileName);
                File.Copy(dtdFile, dtdDestFilePath, true);
            }
            else
            {
                throw new FileNotFoundException($"Die Schema-Datei {DtdFileName} wurde im Quellverzeichnis nicht gefunden.");
            }
        }

        /// <summary>
        /// Thread cap for the decrypt loop: 1 with the exact, case-sensitive argument
        /// -SingleThread, 1 in DEBUG builds, otherwise the processor count but never below 4.
        /// Example: 2 cores give 4 threads and 8 cores give 8.
        /// </summary>
        private int GetIdealThreadsCount()
        {
            // Run only one thread, if Argument '-SingleThread' exists
            var commandLineArgs = Environment.GetCommandLineArgs();
            var count = 0;

            // Starts at 1 because element 0 of GetCommandLineArgs is the program path.
            for (var i = 1; i < commandLineArgs.Length; i++)
            {
                if (commandLineArgs[i].Equals("-SingleThread"))
                {
                    count = 1;
                    break;
                }
            }

            if (count > 0)
            {
                return count;
            }

            // For Debugging: run only one Thread
            GetThreadCountWhileDebugging(ref count);

            // return one thread while debugging
            if (count > 0)
            {
                return count;
            }

            var fourCoreThreads = 4;
            var actCount = Environment.ProcessorCount;

            if (actCount < fourCoreThreads)
            {
                return fourCoreThreads;
            }

            return actCount;
        }

        /// <summary>
        /// Returns null for a missing path; both callers check that the file exists first. Any
        /// exception from the decryptor, including I/O or format errors, is replaced by
        /// InvalidCredentialException, so the user always sees the password message and the
        /// original cause is dropped.
        /// </summary>
        private string DecryptFile(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }

            string decryptedContent;
            // Both factories keep their instances in static fields, so all parallel threads share
            // one AES API and one decryptor of each kind.
            var aesEncryptionApi = AesEncryptionApiFactory.GetInstance();
            var decryptor = ExportDecryptorFactory.GetInstance(path, aesEncryptionApi);

            try
            {
                decryptedContent = decryptor.DecryptCsvFile(path, View.DecryptPassword);
            }
            catch (Exception)
            {
                throw new InvalidCredentialException(ArchivDecryptMessageIDs.PasswordExceptionMessage);
            }

            return decryptedContent;
        }

        /// <summary>
        /// Matches URL elements at any depth by name, without a namespace. An index with none gives
        /// an empty list, and the run then only writes index.xml and the schema file.
        /// </summary>
        private List<string> GetCsvFileNames(XDocument indexXml)
        {
            return indexXml.Descendants("URL")
                           .Select(node => node.Value)
                           .ToList();
        }

        /// <summary>
        /// Opens a modal dialog with no owner. It returns the given path when the dialog is cancelled
        /// or the chosen path is blank.
        /// </summary>
        private string ChooseFolder(string selectedPath)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = selectedPath;

                var result = fbd.ShowDialog();

                if (result == DialogResult.OK
                    && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    return fbd.SelectedPath;
                }
            }

            return selectedPath;
        }
    }
}
