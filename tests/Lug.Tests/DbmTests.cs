/*
 * Exercises the backup module through the static Facade the native program calls. It covers
 * exporting and importing shuttle files with passwords and version checks, importing DMT jobs, the
 * export, import, data path and communication-centre dialogs, the host's registration check, the
 * export selectors' SQL, and the smaller rules behind them. Export and Parameters build one fixed
 * export of consultant 4711's chancery and two clients. The dialogs are modal, so AsUser plays the
 * user from a timer that ticks inside the dialog's message loop. Private rules are reached through
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Pws.Lug.Bazi;
using Torderel.Pws.Lug.Bazi.Contracts;
using Torderel.Pws.Lug.Bazi.Data;
using Torderel.Pws.Lug.Bazi.Dmt;
using Torderel.Pws.Lug.Bazi.Dmt.Selectors;
using Torderel.Pws.Lug.Bazi.UserInterface;
using Torderel.Pws.LugNils.Te.Bazi;
using Xunit;

namespace Lug.Tests
{
    /// <summary>003: the backup module's jobs as the native program calls them through the Facade, then its rules.</summary>
    public class DbmTests
    {
        public DbmTests()
        {
            // xUnit creates a new instance for each test, so this runs before every test. It sets
            // the component back to version 1030060, which the import test changes to 2000000.
            Facade.SetComponentInformation("P0000000", "1030060");
        }

        /// <summary>Exports the chancery of consultant 4711 and two clients (no database packages) into a new file.</summary>
        private static string Export(string password = null)
        {
            // Every export goes to k4711.shf in a new folder; a given password is first turned
            // into its form for encryption.
            var file = Path.Combine(Programs.NewFolder(), "k4711.shf");
            var parameters = Parameters(file);
            if (password != null)
            {
                parameters.Password = Facade.CreatePasswordForEncryption(password);
            }

            Facade.Export(parameters);
            return file;
        }

        private static ExportParameters Parameters(string file)
        {
            // The path is split into BackupPath and BackupFile. Version 882 is what
            // QueryFileMetadata and the import dialog read back. Client number 0 is the chancery,
            // 1 and 2 are the clients.
            var parameters = new ExportParameters
            {
                BackupPath = Path.GetDirectoryName(file),
                BackupFile = Path.GetFileName(file),
                DatabaseFileName = "LUG.mdf",
                DatabaseVersion = "882",
                EntityTypeToExportFrom = "Productive",
            };
            parameters.Productivities.Add(4711, 0, "Kanzlei");
            parameters.Productivities.Add(4711, 1, "Müller GmbH");
            parameters.Productivities.Add(4711, 2, "Schmidt KG");
            return parameters;
        }

        private static PackageDescription Package(string logicalName)
        {
            // One Productive entity in the torderel schema, its table named like the package, as
            // the selector and verification tests use it.
            var package = new PackageDescription { LogicalName = logicalName };
            package.Entities.Add(new DatabaseEntityDescription { EntityType = "Productive", Schema = "torderel", TableName = logicalName });
            return package;
        }

        private static List<string> Names(IProductivityCollectionForNativeUsage productivities)
        {
            // Each productivity becomes "consultant/client name", e.g. "4711/0 Kanzlei", so whole
            // lists compare as strings.
            var names = new List<string>();
            for (var i = 0; i < productivities.GetCount(); i++)
            {
                productivities.GetProductivityByIndex(i, out var consultant, out var client, out var name);
                names.Add(consultant + "/" + client + " " + name);
            }

            return names;
        }

        /// <summary>Runs the dialog; each step acts, as the user, on the dialog it waits for (polled while the dialog's message loop runs).</summary>
        private static void AsUser(Action dialog, params Func<bool>[] steps)
        {
            // A WinForms timer ticks only through this thread's message loop, which the modal
            // dialog runs, so the steps run while the dialog is open. Each tick tries the current
            // step. A step returns false while its dialog is absent and is retried 100 ms later;
            // it returns true once it has acted, which moves on to the next step. When the dialog
            // returns, every step must have run.
            Display.Ensure();
            var next = 0;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    if (next < steps.Length && steps[next]())
                    {
                        next++;
                    }
                };
                timer.Start();
                dialog();
            }

            Assert.Equal(steps.Length, next);
        }

        private static Func<bool> On(Func<Form, bool> isDialog, Action<Form> act)
        {
            return () =>
            {
                // Only visible forms count, and the first one that matches is acted on. Reporting
                // whether a form was found lets AsUser retry until the form shows.
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isDialog(f));
                if (form != null)
                {
                    act(form);
                }

                return form != null;
            };
        }

        /// <summary>
        /// ContainsKey looks only at the form's direct controls, so the name must belong to a
        /// top-level control of the dialog.
        /// </summary>
        private static Func<Form, bool> With(string controlName) => form => form.Controls.ContainsKey(controlName);

        private static Func<Form, bool> WithMessage => form => form.Controls.OfType<MessageView>().Any();

        /// <summary>
        /// The button is searched through all nested controls and must be unique by name;
        /// PerformClick raises its Click as a user's click does.
        /// </summary>
        private static void Click(Control parent, string buttonName) => ((Button)parent.Controls.Find(buttonName, true).Single()).PerformClick();

        /// <summary>Presses Enter on the control that has the focus, as the keyboard does.</summary>
        private static void PressEnter(Form form)
        {
            // ActiveControl is followed down through nested containers to the innermost focused
            // control, where the key is handled.
            Control focused = form;
            while (focused is ContainerControl container && container.ActiveControl != null)
            {
                focused = container.ActiveControl;
            }

            // 0x100 is the Windows key-down message. PreProcessMessage gives it the preprocessing
            // the message loop would, where dialog keys such as Enter are handled.
            var message = Message.Create(focused.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
            focused.PreProcessMessage(ref message);
        }

        [Fact]
        public void ExportedFileIsAShuttleFileWithItsProductivitiesAndVersion()
        {
            var file = Export();
            var other = Path.Combine(Path.GetDirectoryName(file), "other.shf");
            // A text file with the .shf extension is not a shuttle file and has no metadata; the
            // .txt name does not exist at all.
            File.WriteAllText(other, "no zip");

            var metadata = Facade.QueryFileMetadata(file);

            Assert.Equal(".shf", Facade.GetShuttleFileExtension());
            // The colon and the question mark become underscores and .shf is appended. A name
            // already ending in .SHF keeps its upper-case extension and gets no second one.
            Assert.Equal("Müller_ Lohn_.shf", Facade.ConvertToEscapedShuttleFileName("Müller: Lohn?"));
            Assert.Equal("Lohn.SHF", Facade.ConvertToEscapedShuttleFileName("Lohn.SHF"));
            Assert.True(Facade.IsShuttleFile(file));
            Assert.False(Facade.IsShuttleFile(other));
            Assert.False(Facade.IsShuttleFile(file + ".txt"));
            Assert.Null(Facade.QueryFileMetadata(other));
            Assert.Equal("882", metadata.Version);
            Assert.Equal(new[] { "4711/0 Kanzlei", "4711/1 Müller GmbH", "4711/2 Schmidt KG" }, Names(metadata.Productivities));
            // The password for encryption is marked DbmEncrypted; the password for decryption is
            // created against the file it will open and must hold data.
            Assert.Equal(PasswordContentType.DbmEncrypted, Facade.CreatePasswordForEncryption("Geheim").ContentType);
            Assert.NotEmpty(Facade.CreatePasswordForDecryption("Geheim", file).Data);
        }

        [Fact]
        public void ExportIsVerifiedAndWithDatabasePackagesReachesTheServersConnection()
        {
            var progress = new List<double>();
            var encrypted = Export("Geheim");
            var file = Path.Combine(Programs.NewFolder(), "db.shf");
            var parameters = Parameters(file);
            parameters.Packages.Add(Package("k323"));
            parameters.ProgressBarUpdater = (value, text) => progress.Add(value);

            // Adding the database package k323 makes the export throw. The message says the file
            // has been moved, and nothing stays at the target path.
            var error = Assert.Throws<ApplicationException>(() => Facade.Export(parameters));

            Assert.True(Facade.IsShuttleFile(encrypted));
            Assert.Contains("has been moved to", error.Message);
            Assert.False(File.Exists(file));
            // The inner AggregateException holds three failures; the second is marked #2 and names
            // consultant 4711, client 1.
            var failures = ((AggregateException)error.InnerException).InnerExceptions.Select(e => e.Message).ToList();
            Assert.Equal(3, failures.Count);
            Assert.StartsWith("[Exception] #2 @4711 / 1 = ", failures[1]);
            Assert.NotEmpty(progress);
            // Every progress value reported before the failure is below 0.5.
            Assert.All(progress, value => Assert.True(value < 0.5));
        }

        [Fact]
        public void ImportTakesShuttleFileAndDmtJobAndRefusesWrongPasswordAndOtherPrograms()
        {
            var file = Export("Geheim");
            var content = Path.Combine(Programs.NewFolder(), "content");
            var job = DmtJob();
            // Builds import parameters for a source. Client 0 stands for the chancery and gets
            // consultant 0 as well; the other clients get consultant 4711. A decryption password
            // is made from the source file only when one is given. All imports share one content
            // directory.
            ImportParameters Import(string source, string password, params int[] clients)
            {
                var parameters = new ImportParameters { Source = source, DatabaseFileName = "LUG.mdf", EntityTypeToImport = "Productive", ContentDirectory = content };
                foreach (var client in clients)
                {
                    parameters.Productivities.Add(client == 0 ? 0 : 4711, client, string.Empty);
                }

                if (password != null)
                {
                    parameters.Password = Facade.CreatePasswordForDecryption(password, source);
                }

                return parameters;
            }

            // The order matters. The first import uses the right password; the second differs only
            // in the case of the first letter and fails; the DMT job needs no password. Under
            // version 2000000 the file exported under 1030060 is refused until 1030060 is added as
            // compatible.
            Facade.Import(Import(file, "Geheim", 1, 2));
            var wrong = Assert.Throws<AggregateException>(() => Facade.Import(Import(file, "geheim", 1)));
            Facade.Import(Import(job, null, 0, 1, 2));
            Facade.SetComponentInformation("P0000000", "2000000");
            var otherProgram = Assert.Throws<AggregateException>(() => Facade.Import(Import(file, "Geheim", 1)));
            Facade.AddCompatibleComponentInformation("P0000000", "1030060");
            Facade.Import(Import(file, "Geheim", 1));

            Assert.Equal("[Exception] #3 @Das Kennwort der Sicherungsdatei ist falsch.", wrong.InnerExceptions.Single().Message);
            Assert.StartsWith("[Exception] #1 @4711 / 1 = ", otherProgram.InnerExceptions.Single().Message);
            // The content directory after the successful imports, sorted ordinally; dmdummy is
            // listed without an extension, and M1.asc holds the text the DMT job wrote for client
            // 1.
            Assert.Equal(new[] { "KANZLEI.asc", "LUGDIR.asc", "M1.asc", "dmdummy" }, Directory.GetFiles(content).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("MANDANT 1", File.ReadAllText(Path.Combine(content, "M1.asc")));
        }

        /// <summary>A DMT job of LuG: the data directory's file, the chancery with its file and two clients (the second with the dummy file);
        /// a second data directory, without a file of its own, holds client 3.</summary>
        private static string DmtJob(bool secondDataDirectory = false)
        {
            // All five files are written, M3.asc even when no second data directory refers to it.
            var folder = Programs.NewFolder();
            File.WriteAllText(Path.Combine(folder, "LUGDIR.asc"), "DATENPFAD");
            File.WriteAllText(Path.Combine(folder, "KANZLEI.asc"), "KANZLEI");
            File.WriteAllText(Path.Combine(folder, "M1.asc"), "MANDANT 1");
            File.WriteAllText(Path.Combine(folder, "dmdummy.asc"), "-");
            File.WriteAllText(Path.Combine(folder, "M3.asc"), "MANDANT 3");
            // Builds a category element. internalName also serves as info, FreeText holds
            // newline-separated key=value lines, a Datei element is added only when a file is
            // named, and the children are nested inside.
            string Category(string name, string internalName, string freeText, string file, params string[] children) =>
                "<Kategorie name=\"" + name + "\" internalName=\"" + internalName + "\" info=\"" + internalName + "\"><FreeText>" + freeText + "</FreeText>"
                + (file == null ? string.Empty : "<Datei name=\"" + file + "\" path=\"" + file + "\" />") + string.Concat(children) + "</Kategorie>";
            // Lines shared by the program category and the data directories, which add their
            // server lines to them.
            const string Version = "katart=X\nkatverinfo=1\ndbversion=882\nbuildnr=12\nbackupmanner=DMT\n";
            string Client(int number, string file) =>
                Category("M" + number, number.ToString(), "katart=MDT\nkatverinfo=1\nberaternr=4711\nmdtname=M" + number + "\nabrechnung=12/2023\nsyncdatum=x\nsynczeit=y", file);
            var job = Path.Combine(folder, "job.dmt");
            // The tree is KaLo, then LuG, then a data directory with LUGDIR.asc holding the
            // chancery with KANZLEI.asc and clients 1 and 2. With secondDataDirectory, a second
            // data directory without a file holds a DAT category with client 3.
            File.WriteAllText(job, "<DmtAuftrag>" + Category("KaLo", "KALO", "katart=APP", null,
                Category("LuG", "LUG", Version, null,
                    Category("Daten", "DIR", Version + "servertyp=MSSQL\nservername=X\nmssql-server version=11", "LUGDIR.asc",
                        Category("Kanzlei", "Kanzlei", "katart=DAT", "KANZLEI.asc", Client(1, "M1.asc"), Client(2, "dmdummy.asc"))),
                    secondDataDirectory ? Category("Daten", "DIR", Version + "servertyp=MSSQL\nservername=Y\nmssql-server version=11", null,
                        Category("Daten", "DAT", "katart=DAT", null, Client(3, "M3.asc"))) : string.Empty)) + "</DmtAuftrag>");
            return job;
        }

        [Fact]
        public void ClientsOfASecondDataDirectoryGetNoFileOfTheFirst()
        {
            var content = Path.Combine(Programs.NewFolder(), "content");
            var parameters = new ImportParameters { Source = DmtJob(true), DatabaseFileName = "LUG.mdf", EntityTypeToImport = "Productive", ContentDirectory = content };
            parameters.Productivities.Add(4711, 3, string.Empty);

            Facade.Import(parameters);

            // Importing only client 3 brings M3.asc alone; neither LUGDIR.asc nor KANZLEI.asc of
            // the first data directory comes with it.
            Assert.Equal(new[] { "M3.asc" }, Directory.GetFiles(content).Select(Path.GetFileName));
        }

        [Fact]
        public void ExportDialogRepeatsAfterAnInvalidDescriptionAndGivesTheChoice()
        {
            var parameters = new ShowExportDialogParameters();
            parameters.Productivities.Add(4711, 0, "Kanzlei");
            ShowExportDialogResult result = null;
            string repeated = null;

            // Step one fills in a name, a description with '@' and matching passwords, then
            // presses OK. Step two dismisses the resulting message with Enter. Step three finds
            // the dialog again, keeps the description it still shows and corrects it.
            AsUser(
                () => result = Facade.ShowExportDialog(parameters),
                On(With("txtName"), form =>
                {
                    form.Controls["txtName"].Text = "Jahresende";
                    form.Controls["txtDescription"].Text = "Stand @ Dezember";
                    form.Controls["txtPassword"].Text = form.Controls["txtPasswordRepeat"].Text = "abc";
                    Click(form, "btnOk");
                }),
                On(WithMessage, PressEnter),
                On(With("txtName"), form =>
                {
                    repeated = form.Controls["txtDescription"].Text;
                    form.Controls["txtDescription"].Text = "Stand Dezember";
                    form.Controls["txtPassword"].Text = form.Controls["txtPasswordRepeat"].Text = "abc";
                    Click(form, "btnOk");
                }));

            Assert.Equal("Stand @ Dezember", repeated);
            // The file name is the backup name plus .shf, and the password comes back as raw text.
            Assert.Equal("Jahresende.shf", result.BackupFile);
            Assert.Equal("Jahresende", result.BackupName);
            Assert.Equal("Stand Dezember", result.BackupDescription);
            Assert.Equal(PasswordContentType.Raw, result.Password.ContentType);
            Assert.Equal("abc", result.Password.AsLatin1EncodedString());
        }

        [Fact]
        public void ImportDialogOffersTheClientsOfTheFileAndChecksThePassword()
        {
            var file = Export("Geheim");
            string[] offered = null;
            ShowImportDialogResult result = null;

            // Only the two clients are offered, not the chancery. Index 1 (client 2) is unchecked
            // before OK, so only client 1 is returned, with version 882, content type CSV, a data
            // path ending in data/LUG and an encrypted password.
            AsUser(
                () => result = Facade.ShowImportDialog(new ShowImportDialogParameters { ProductivityType = ProductivityType.Client }),
                On(With("txtFile"), form =>
                {
                    form.Controls["txtFile"].Text = file;
                    form.Controls["txtPassword"].Text = "Geheim";
                    var list = (CheckedListBox)form.Controls["lstProductivities"];
                    offered = list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    list.SetItemChecked(1, false);
                    Click(form, "btnOk");
                }));

            Assert.Equal(new[] { "4711 / 1", "4711 / 2" }, offered);
            Assert.Equal(file, result.Source);
            Assert.EndsWith(Path.Combine("data", "LUG"), result.Datapath);
            Assert.Equal("882", result.DatabaseVersion);
            Assert.Equal("CSV", result.PackageContentType);
            Assert.Equal(new[] { "4711/1 Müller GmbH" }, Names(result.Productivities));
            Assert.Equal(PasswordContentType.DbmEncrypted, result.Password.ContentType);
        }

        [Fact]
        public void ImportDialogNamesTheProductivitiesOfADmtJob()
        {
            var job = DmtJob();
            ShowImportDialogResult result = null;

            // A DMT job needs no password. Its content type is ASC, and the productivities carry
            // each client category's mdtname.
            AsUser(
                () => result = Facade.ShowImportDialog(new ShowImportDialogParameters { ProductivityType = ProductivityType.Client }),
                On(With("txtFile"), form =>
                {
                    form.Controls["txtFile"].Text = job;
                    Click(form, "btnOk");
                }));

            Assert.Equal("ASC", result.PackageContentType);
            Assert.Equal(new[] { "4711/1 M1", "4711/2 M2" }, Names(result.Productivities));
        }

        [Fact]
        public void DatapathDialogOffersTheOtherPathsAndWithOnlyOneShowsTheMessage()
        {
            var parameters = new DatapathDialogParameters { DialogAction = DatapathDialogAction.Move };
            parameters.Productivities.Add(4711, 1, "Müller GmbH");
            DatapathDialogResult moved = null;
            DatapathDialogResult copied = null;
            string[] offered = null;
            string message = null;
            var configDb = Path.Combine(Programs.NewFolder(), "Torderel.ConfigDB.xml");
            // The copy drops the LUG2 directory and makes the LUG path and the install location
            // absolute, which leaves a single data path. The replacements match exact text.
            File.WriteAllText(configDb, File.ReadAllText(Path.Combine(Programs.Folder, "Torderel.ConfigDB.xml"))
                                            .Replace("<Directory id=\"LUG2\" guid=\"0770bd3d-1219-416f-970c-36050a03c8c9\" path=\"data/LUG2\" />", string.Empty)
                                            .Replace("\"data/LUG\"", "\"" + Path.Combine(Programs.Folder, "data", "LUG") + "\"")
                                            .Replace("progPath=\".\" installLocation=\".\"", "installLocation=\"" + Programs.Folder + "\""));

            // The move runs without LUG_CONFIGDB and offers LUG2, shown as its id, two spaces and
            // the full path; selecting it returns that path.
            AsUser(
                () => moved = Facade.ShowDatapathDialog(parameters),
                On(With("lstDirectories"), form =>
                {
                    var list = (ListBox)form.Controls["lstDirectories"];
                    offered = list.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    list.SelectedIndex = 0;
                    Click(form, "btnOk");
                }));
            // The copy runs on the rewritten config database with its single data path; the
            // message appears, and after its OK the result is null.
            Environment.SetEnvironmentVariable("LUG_CONFIGDB", configDb);
            try
            {
                parameters.DialogAction = DatapathDialogAction.Copy;
                AsUser(
                    () => copied = Facade.ShowDatapathDialog(parameters),
                    On(WithMessage, form =>
                    {
                        message = form.Controls.OfType<MessageView>().Single().Controls.OfType<Label>().Single().Text;
                        Click(form, "btnOk");
                    }));
            }
            finally
            {
                Environment.SetEnvironmentVariable("LUG_CONFIGDB", null);
            }

            Assert.Equal(new[] { "LUG2  " + Path.Combine(Programs.Folder, "data", "LUG2") }, offered);
            Assert.Equal(Path.Combine(Programs.Folder, "data", "LUG2"), moved.SelectedDatapath);
            Assert.Null(copied);
            Assert.Equal("Für die Komponente P0000000 ist nur ein Datenpfad eingerichtet. Die Daten können nicht in einen anderen Datenpfad kopiert werden.", message);
        }

        [Fact]
        public void CommunicationCenterDialogListsFiltersAndGroupsTheHostsBackupsAndReturnsTheSelection()
        {
            SettingsManager.Folder = Programs.NewFolder();
            // Builds an entry of consultant 4711 backed up at 10:15 on the day the given number of
            // days before today.
            CommunicationCenterBackupEntry Entry(int client, string name, int number, CommunicationCenterBackupEntryState state, int daysAgo)
            {
                var entry = new CommunicationCenterBackupEntry { Number = number, State = state, LocalFileName = client + ".shf" }.SetProductivity(4711, client, name);
                var time = DateTime.Today.AddDays(-daysAgo);
                entry.SetBackupDateTime(time.Year, time.Month, time.Day, 10, 15, 0);
                return entry;
            }

            var entries = new[]
            {
                Entry(0, "Kanzlei", 1, CommunicationCenterBackupEntryState.Backed, 5), Entry(1, "Müller GmbH", 1, CommunicationCenterBackupEntryState.Received, 50),
                Entry(1, "Müller GmbH", 2, CommunicationCenterBackupEntryState.Backed, 10), Entry(2, "Schmidt KG", 1, CommunicationCenterBackupEntryState.Requested, 20),
                Entry(3, "Alt AG", 1, CommunicationCenterBackupEntryState.Backed, 2000),
            };
            void Backups(IRequestBackupEntryInfoHandler handler)
            {
                // Unless the handler asks for all backups, only those newer than two years are
                // added, so the 2000-day-old entry stays out. The same callback answers both the
                // info and the status request.
                foreach (var entry in entries.Where(e => handler.RequestAllBackups || e.BackupDateTime > DateTime.Today.AddYears(-2)))
                {
                    handler.AddBackupEntry(entry);
                }

                handler.Complete(BackgroundTaskStatus.Ok);
            }

            var parameters = new CommunicationCenterDataManagementDialogParameters { ProductivityType = ProductivityType.Client, ConsultantNumber = 4711 }.WithConfigDbValues();
            parameters.SetRequestBackupEntryInfoCallback(Backups);
            parameters.SetRequestBackupEntryStatusCallback(Backups);
            parameters.SetRequestBackupEntryDataCallback(handler => handler.Complete(BackgroundTaskStatus.Ok));
            parameters.SetRequestBackupEntryDeleteCallback(handler => handler.Complete(BackgroundTaskStatus.Ok));
            parameters.SetRequestProductivityInfoCallback(handler =>
            {
                handler.Productivities.Add(4711, 1, "Müller GmbH");
                handler.Complete(BackgroundTaskStatus.Ok);
            });
            CommunicationCenterDataManagementDialogResult result = null;
            ExtendedGrid grid = null;
            string[] listed = null;
            string[] found = null;

            AsUser(
                () => result = Facade.ShowCommunicationCenterDataManagementDialog(parameters),
                On(form => form.Controls.OfType<CommunicationCenterDataManagementDialog>().Any(), form =>
                {
                    // The grid is found through the search box, whose parent's parent holds the
                    // ExtendedGrid.
                    grid = form.Controls.Find("comboBoxSearch", true).Single().Parent.Parent.Controls.OfType<ExtendedGrid>().Single();
                }),
                () => grid.Rows.Count == 5 && grid.Rows.Cast<DataGridViewRow>().Any(r => "X".Equals(r.Cells[1].Value)),
                On(form => form.Controls.OfType<CommunicationCenterDataManagementDialog>().Any(), form =>
                {
                    // This runs only after the previous step saw five rows with "X" in a second
                    // cell, so loading has filled the grid. Rows are joined from their second cell
                    // on. After the search for "Schmidt", only rows with a backup entry as Tag are
                    // collected; clearing the search restores the list before entries[1] is
                    // checked.
                    listed = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value))).ToArray();
                    form.Controls.Find("comboBoxSearch", true).Single().Text = "Schmidt";
                    Click(form, "btnSearch");
                    found = grid.Rows.Cast<DataGridViewRow>().Where(r => r.Tag != null).Select(r => ((CommunicationCenterBackupEntry)r.Tag).ClientName).ToArray();
                    form.Controls.Find("comboBoxSearch", true).Single().Text = string.Empty;
                    Click(form, "btnSearch");
                    grid.SetChecked(entries[1], true);
                    Click(form, "btnOk");
                }));

            // Each client gets a header row followed by its entries; neither the chancery's backup
            // nor the 2000-day-old one is listed. The pattern drops the last three cells, e.g.
            // "a|b|c|d" becomes "a|", so they are left out of the comparison.
            Assert.Equal(new[] { "Mandant 1 Müller GmbH|||||", "X|4711|1|Müller GmbH|1|", "X|4711|1|Müller GmbH|2|", "Mandant 2 Schmidt KG|||||", "|4711|2|Schmidt KG|1|" },
                         listed.Select(l => Regex.Replace(l, @"\|[^|]*\|[^|]*\|[^|]*$", "|")).ToArray());
            Assert.Equal(new[] { "Schmidt KG" }, found);
            Assert.EndsWith(Path.Combine("data", "LUG"), result.SelectedDatapath);
            // The checked entry comes back as the very object the callback supplied.
            Assert.Same(entries[1], result.SelectedBackupEntries.Single());
        }

        [Fact]
        public void HostValidatesTheRegistrationInTheConfigDatabase()
        {
            var configDb = Path.Combine(Programs.NewFolder(), "Torderel.ConfigDB.xml");
            File.WriteAllText(configDb, Regex.Replace(File.ReadAllText(Path.Combine(Programs.Folder, "Torderel.ConfigDB.xml")), "<Category name=\"Torderel.DBMpro.Partner\" />", string.Empty));

            // The host validates the shipped config database and the copy without the partner
            // category. Both runs exit with 0, so only the output tells valid from invalid;
            // carriage returns are removed so the two-line message compares on any line ending.
            var (shippedExit, shipped) = Programs.Run("LugW32.exe", "dbm-validate");
            var (missingExit, missing) = Programs.Run("LugW32.exe", "dbm-validate", configDb: configDb);

            Assert.Equal(0, shippedExit);
            Assert.Contains("valid: True", shipped);
            Assert.Equal(0, missingExit);
            Assert.Contains("valid: False\nPlugin is missing the following mandatory categories: Torderel.DBMpro.Partner", missing.Replace("\r", string.Empty));
        }

        [Fact]
        public void EachExportSelectorBuildsItsCommandForClientAndPackage()
        {
            var expected = new Dictionary<string, string>
            {
                { "k999", "select * from [torderel].[k999] where objectId between @lowerObjectId and @upperObjectId" },
                { "Mandantenuebersicht", "SELECT * FROM [torderel].[Mandantenuebersicht] WHERE MDT_ZMSD_Nr = @clientNumber" },
                { "k323", "SELECT DISTINCT K323.* FROM [torderel].[k323] K323, [torderel].[k324] K324 WHERE K323.AbfrageEbene = 1" },
                { "k324", "select k324.* from [torderel].[k324] k324 ,[torderel].[k323] k323 where k323.AbfrageEbene = 1" },
                { "k468", "select k468.* from [torderel].[k468] k468 where k468.PaketNr in (" },
                { "k469", "select k469.* from [torderel].[k469] k469 ,(select k468.* from [torderel].[k468] k468" },
                { "k1000", "select k1000.* from torderel.k1000 k1000 where k1000.objectId between @lowerObjectId and @upperObjectId" },
                { "k1002", "select k1002.* from torderel.k1002 k1002 where k1002.objectId between @lowerObjectId and @upperObjectId" },
                { "ZI_Konflikt", "declare @multiplier bigint = 1000000000000" },
                { "k732", "select * from [torderel].[k732] where objectId between @lowerObjectId and @upperObjectId" },
                { "ZIBK", "select * from [torderel].[ZIBK] where 1 = 0" },
                { "IdServer", "select Category, objectId from [torderel].[IdServer] where Category = @clientNumber" },
            };
            var productivity = new Productivity { ConsultantNumber = 4711, ClientNumber = 1 };
            var built = new Dictionary<string, System.Data.SqlClient.SqlCommand>();

            // The shell runs the callback with access to its services and is disposed after Run.
            // Each package gets the selector the factory creates for it, which builds its command
            // for client 1 of consultant 4711.
            using (var shell = new DflApplicationShell(s =>
            {
                foreach (var package in expected.Keys)
                {
                    built[package] = s.Service<IExportSelectorFactory>().Create(package, "Productive")
                                      .GenerateSelectCommand(productivity, new CompositePackage(package, CompositePackageType.ClientData), Package(package).Entities[0]);
                }
            }))
            {
                shell.Run();
            }

            foreach (var package in expected)
            {
                // Runs of whitespace are collapsed to one space, and only the start of each
                // command must match.
                Assert.StartsWith(package.Value, Regex.Replace(built[package.Key].CommandText, @"\s+", " ").Trim());
            }

            // For client 1 the bounds are 1000000000000 and 1999999999999, from 1 × 10^12 up to
            // just below 2 × 10^12; 10^12 is also the multiplier in the ZI_Konflikt command.
            Assert.Equal(1000000000000L, built["k999"].Parameters["@lowerObjectId"].Value);
            Assert.Equal(1999999999999L, built["k999"].Parameters["@upperObjectId"].Value);
            Assert.Equal(1, built["IdServer"].Parameters["@clientNumber"].Value);
            Assert.Equal(true, built["k1002"].Parameters["@isForClientData"].Value);
        }

        [Fact]
        public void VerificationReportsMissingTypesVersionsContentTypesErrorsAndExcessPackages()
        {
            // CompareExportWithQueryResult is private and static, so it is called through
            // reflection. Errors gives null when the method returns no AggregateException.
            var compare = typeof(Facade).GetMethod("CompareExportWithQueryResult", BindingFlags.NonPublic | BindingFlags.Static);
            var parameters = Parameters("x.shf");
            parameters.Packages.Add(Package("k323"));
            // Each tuple gives package name, type, database version and content type; every
            // package gets metadata version 3.1 and an empty productivity.
            QueryResult Query(params Tuple<string, CompositePackageType, string, string>[] packages)
            {
                var query = new QueryResult();
                foreach (var package in packages)
                {
                    var metadata = new PackageMetadata { PackageDescription = Package(package.Item1), PackageType = package.Item2, DatabaseVersion = package.Item3, PackageContentType = package.Item4, MetadataVersion = "3.1" };
                    query.Packages.Add(Tuple.Create(new Productivity(), metadata.PackageDescription, metadata));
                }

                return query;
            }

            string[] Errors(QueryResult query) => ((AggregateException)compare.Invoke(null, new object[] { parameters, query }))?.InnerExceptions.Select(e => e.Message).ToArray();
            // The export expects k323 for the client and for the chancery at version 882 as CSV,
            // so this complete result gives no errors.
            var complete = Query(Tuple.Create("k323", CompositePackageType.ClientData, "882", "CSV"), Tuple.Create("k323", CompositePackageType.ChanceryData, "882", "CSV"));
            // This result lacks the chancery's k323, has the client's k323 at version 881 as ASC,
            // adds an unexpected k999, and records a missing-metadata error for k323__Kanzlei at
            // stream index 1. Each of these gives one message.
            var failing = Query(Tuple.Create("k323", CompositePackageType.ClientData, "881", "ASC"), Tuple.Create("k999", CompositePackageType.ClientData, "882", "CSV"));
            failing.Errors[Tuple.Create("k323__Kanzlei", 1)] = Tuple.Create((PackageMetadata)null, QueryResult.ErrorType.MissingPackageMetadata);

            Assert.Null(Errors(complete));
            Assert.Equal(new[]
            {
                "Found no eligible package description for a single package. Searched package was \"k323\".",
                "Mismatch between expected database version of exported package and the actual database version. Expected \"882\". Found \"881\". Package was \"k323\".",
                "Mismatch between expected package content type and actual package content type. Expected \"CSV\". Found \"ASC\". Package was \"k323\".",
                "Error \"MissingPackageMetadata\" for \"\". Package \"k323__Kanzlei\" at stream index 1.",
                "Found unexpected excess package. Found package was \"k999\".",
            }, Errors(failing));
        }

        [Fact]
        public void DescriptionMayHoldLettersDigitsAndPunctuationButNoUmlautsOrAt()
        {
            // Letters, digits, space, punctuation and line breaks pass, and null counts as valid;
            // an umlaut or an '@' fails.
            Assert.True(ExportDialogBehaviour.IsValidArbitraryDataStringContent("Stand 12/2024 (Dez.), 100% #1 \"A&B\" [x]|*+?~=!_'\r\n"));
            Assert.True(ExportDialogBehaviour.IsValidArbitraryDataStringContent(null));
            Assert.False(ExportDialogBehaviour.IsValidArbitraryDataStringContent("März"));
            Assert.False(ExportDialogBehaviour.IsValidArbitraryDataStringContent("a@b"));
        }

        [Fact]
        public void ConsultantNumbersRunFrom1000To9999999()
        {
            // The bounds are inclusive: 999 and 10000000 fail, 1000 and 9999999 pass, and null
            // fails.
            var valid = typeof(CommunicationCenterDataManagementDialog).GetMethod("IsConsultantNumberValid", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.Equal(new object[] { false, true, true, false, false },
                         new int?[] { 999, 1000, 9999999, 10000000, null }.Select(n => valid.Invoke(null, new object[] { n })).ToArray());
        }

        [Fact]
        public void PackageNamesParseIntoNameAndType()
        {
            // TryParse reads the suffix after "__": Mandant gives ClientData, Kanzlei gives
            // ChanceryData, and no suffix gives Unknown. A lower-case suffix fails and null
            // throws; CreateShuttleFilePackageName builds the name back.
            CompositePackage Parse(string name) => CompositePackage.TryParse(name, out var package) ? package : null;

            Assert.Equal(CompositePackageType.ClientData, Parse("k323__Mandant").PackageType);
            Assert.Equal("k323", Parse("k323__Kanzlei").PackageName);
            Assert.Equal(CompositePackageType.ChanceryData, Parse("k323__Kanzlei").PackageType);
            Assert.Equal(CompositePackageType.Unknown, Parse("k323").PackageType);
            Assert.Equal("k323__Mandant", new CompositePackage("k323", CompositePackageType.ClientData).CreateShuttleFilePackageName());
            Assert.Null(Parse("k323__mandant"));
            Assert.Throws<ArgumentNullException>(() => Parse(null));
        }

        [Fact]
        public void CsvWrittenFromAReaderReadsBackIntoTheTablesColumns()
        {
            var table = new DataTable();
            table.Columns.Add("objectId", typeof(long));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Betrag", typeof(decimal));
            table.Columns.Add("Datum", typeof(DateTime));
            table.Columns.Add("Aktiv", typeof(bool));
            table.Columns.Add("Daten", typeof(byte[]));
            table.Rows.Add(1000000000001L, "Müller; \"GmbH\"\r\nZeile 2", 1234.56m, new DateTime(2024, 12, 31, 23, 59, 0), true, new byte[] { 0, 255 });
            table.Rows.Add(1000000000002L, string.Empty, DBNull.Value, DBNull.Value, false, DBNull.Value);
            var columns = table.Columns.Cast<DataColumn>().Select(c => new ColumnDescrBase { ColumnName = c.ColumnName, ColumnOrdinal = c.Ordinal, SystemType = c.DataType }).ToList();
            var stream = new MemoryStream();
            var written = new DataReader2StreamBase();
            // After each row is read, the handler adds 1 to its objectId, so the rows come back as
            // 1000000000002 and 1000000000003.
            var read = new DataReader2StreamBase { PostReadRowHandler = row => row[0] = (long)row[0] + 1 };

            written.WriteCsv(table.CreateDataReader(), stream);
            // The stream is rewound so reading starts at the header.
            stream.Position = 0;
            var result = new DataTable();
            result.Load(read.ReadCsv(stream, columns));

            Assert.Equal(2, written.RowCount);
            Assert.Equal(2, read.RowCount);
            // The CSV has a header of column names, semicolons between fields and CRLF after each
            // row. A field holding a semicolon, quotes or a line break is quoted with its inner
            // quotes doubled. The decimal uses a point, the date the round-trip format, true is
            // written as 1, and bytes as Base64.
            Assert.StartsWith("objectId;Name;Betrag;Datum;Aktiv;Daten\r\n1000000000001;\"Müller; \"\"GmbH\"\"\r\nZeile 2\";1234.56;2024-12-31T23:59:00.0000000;1;AP8=\r\n", Encoding.UTF8.GetString(stream.ToArray()));
            Assert.Equal(new object[] { 1000000000002L, "Müller; \"GmbH\"\r\nZeile 2", 1234.56m, new DateTime(2024, 12, 31, 23, 59, 0), true, new byte[] { 0, 255 } }, result.Rows[0].ItemArray);
            // The empty string stays empty, while the nulls come back as DBNull.
            Assert.Equal(new object[] { 1000000000003L, string.Empty, DBNull.Value, DBNull.Value, false, DBNull.Value }, result.Rows[1].ItemArray);
        }
    }
}
