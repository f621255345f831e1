/*
 * Stand-in for the DBM engine's dialogs (Torderel.Pws.Basis.Dbm.Interface.UI.*), small Windows Forms dialogs
 * that apply the behaviours a plug-in gives them:
 * - export: name, folder, description and password (twice) of the new shuttle file; the behaviour gives the
 *   title and the proposed values; the file is <folder>/<escaped name>.shf;
 * - import: the file (shuttle file or DMT job), the data path of the data category, the file's
 *   productivities that the behaviour's predicate lets through (checked; a DMT job's with the client names its
 *   analyzer found, as the module's client decoration), and the password of an encrypted file, which must open it;
 * - data path: the directories that the behaviour offers, for the productivities named by its client name
 *   provider; help raises HelpTopicRequested.
 * The default behaviours read the component's data category ("Database") from the config database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using Torderel.ConfigDB;
using Torderel.DBMpro.Interface;
using UIWorkItem = Torderel.Framework.PresentationModel.UIWorkItem;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Basis.Dbm.Interface.Common;
using Torderel.Pws.Basis.Dbm.Interface.Helper;
using Torderel.Pws.Basis.Dbm.Interface.Services;
using Torderel.Pws.Basis.Dbm.Interface.Services.Contracts;
using Torderel.Pws.Basis.Dbm.Interface.UI;
using Torderel.Pws.Basis.Dbm.Interface.UI.Export;
using Torderel.Pws.Basis.Dbm.Interface.UI.Import;

namespace Torderel.Pws.Basis.Dbm.Interface.UI
{
    public class ClientNameProvider
    {
        private readonly Func<Productivity, string> provider;

        public ClientNameProvider(Func<Productivity, string> provider)
        {
            this.provider = provider;
        }

        public string GetClientName(Productivity productivity) => this.provider(productivity);
    }

    /// <summary>Which data paths the data path dialog offers, and its title.</summary>
    public abstract class DatapathDialogBehaviour
    {
        public WorkItem WorkItem { get; internal set; }

        public ClientNameProvider ClientNameProvider { get; set; }

        public virtual IEnumerable<IConfigAvailableDirectory> GetAvailableDirectories(string componentId, string dataCategoryName)
        {
            return this.DataCategory(componentId, dataCategoryName)?.GetAvailableDirectories();
        }

        public virtual IConfigAvailableDirectory GetActiveDirectory(string componentId, string dataCategoryName)
        {
            return this.DataCategory(componentId, dataCategoryName)?.GetActiveDirectory();
        }

        public abstract string GetTitle(string componentId, IEnumerable<Productivity> productivities);

        private IConfigDataCategory DataCategory(string componentId, string dataCategoryName)
        {
            return this.WorkItem.Services.Get<IConfigDBManager>(true).ConfigDB.GetComponent(componentId)?.GetDataCategory(dataCategoryName);
        }
    }

    public interface IDatapathDialogWorkItem
    {
        event EventHandler HelpTopicRequested;

        string ComponentId { get; set; }

        string DataCategoryName { get; set; }

        IEnumerable<Productivity> Productivities { get; set; }

        DatapathDialogBehaviour Behaviour { get; }

        /// <summary>The directory chosen in the dialog; null when it was cancelled.</summary>
        IConfigAvailableDirectory SelectedDirectory { get; }

        void CreateAndSetBehaviour<T>() where T : DatapathDialogBehaviour, new();

        void Run();
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.UI.Copy
{
    public class MoveDatapathDialogBehaviour : DatapathDialogBehaviour
    {
        public override string GetTitle(string componentId, IEnumerable<Productivity> productivities)
        {
            return "Daten in einen anderen Datenpfad verschieben";
        }
    }

    public class CopyDatapathDialogBehaviour : DatapathDialogBehaviour
    {
        public override string GetTitle(string componentId, IEnumerable<Productivity> productivities)
        {
            return "Daten in einen anderen Datenpfad kopieren";
        }
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.UI.Export
{
    public class DefaultDbmExportDialogBehaviour
    {
        public DefaultDbmExportDialogBehaviour(WorkItem workItem)
        {
            this.WorkItem = workItem;
        }

        protected WorkItem WorkItem { get; }

        public virtual string GetDialogTitle(IEnumerable<Productivity> productivities)
        {
            return "Datensicherung erstellen";
        }

        public virtual string GetDescription(string componentId)
        {
            return "Datensicherung vom " + DateTime.Now.ToString("dd.MM.yyyy HH:mm");
        }

        /// <summary>The folder "dbm" of the component's active data path.</summary>
        public virtual string GetDefaultBackupPath(string componentId)
        {
            var directory = this.WorkItem.Services.Get<IConfigDBManager>(true).ConfigDB.GetComponent(componentId)?.GetDataCategory("Database")?.GetActiveDirectory();
            return directory == null ? Environment.CurrentDirectory : Path.Combine(directory.Path, "dbm");
        }

        public virtual string GetFileName(IEnumerable<Productivity> productivities)
        {
            var list = productivities.ToList();
            return (list.Count == 1 ? list[0].ConsultantNumber + "_" + list[0].ClientNumber : list.FirstOrDefault()?.ConsultantNumber.ToString() ?? "Sicherung")
                   + "_" + DateTime.Now.ToString("yyyyMMdd");
        }
    }

    public class ExportDialogCreationParameters
    {
        public string ComponentId { get; set; }

        public IEnumerable<Productivity> Productivities { get; set; }

        public DefaultDbmExportDialogBehaviour Behaviour { get; set; }
    }

    public interface IExportDialog
    {
        System.Windows.Forms.DialogResult Show();

        string FilePath { get; }

        string BackupName { get; }

        string BackupDescription { get; }

        IFileSecurity FileSecurity { get; }
    }
}

namespace Torderel.Pws.Basis.Dbm.Interface.UI.Import
{
    public class DefaultDbmImportDialogBehaviour
    {
        public DefaultDbmImportDialogBehaviour(WorkItem workItem)
        {
            this.WorkItem = workItem;
        }

        protected WorkItem WorkItem { get; }

        /// <summary>Lets through the productivities of the component.</summary>
        public virtual Func<Productivity, bool> GetProductivityPredicate(string componentId)
        {
            return p => p != null && string.Equals(p.CompId, componentId, StringComparison.OrdinalIgnoreCase);
        }

        public virtual string GetDialogTitle()
        {
            return "Datensicherung einspielen";
        }
    }

    public class ImportDialogCreationParameters
    {
        public string ComponentId { get; set; }

        public string DataCategory { get; set; }

        public string StepName { get; set; }

        public IDmtAppAuftragAnalyzer AppAuftragAnalyzer { get; set; }

        public DefaultDbmImportDialogBehaviour Behaviour { get; set; }

        public IDmtAppServerProvider AppServerProvider { get; set; }
    }

    public class ShuttleFileInfo
    {
        public string FilePath { get; set; }

        public QueryFileMetaDataResult PwsPublicFileMetaData { get; set; }

        public FileType FileType { get; set; }

        public bool IsEncrypted { get; set; }
    }

    public interface IImportDialog
    {
        System.Windows.Forms.DialogResult Show();

        ShuttleFileInfo FileInfo { get; }

        string DataPath { get; }

        IEnumerable<Productivity> SelectedProductivities { get; }

        IFileSecurity FileSecurity { get; }
    }
}

namespace Torderel.Pws.Basis.Dbm
{
    internal class FileSecurity : IFileSecurity
    {
        public ShuttleFileSecurityParams ShuttleFileSecurityParams { get; set; }
    }

    /// <summary>Builds the dialogs' forms: a column of captioned fields and the OK and cancel buttons.</summary>
    internal static class DialogForm
    {
        public static Form Create(string title, IEnumerable<Tuple<string, Control>> fields, out Button ok)
        {
            var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false, StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false };
            var top = 12;
            foreach (var field in fields)
            {
                form.Controls.Add(new Label { Text = field.Item1, Location = new Point(12, top + 3), Size = new Size(140, 20) });
                field.Item2.Location = new Point(156, top);
                field.Item2.Width = 360;
                form.Controls.Add(field.Item2);
                top += field.Item2.Height + 8;
            }

            ok = new Button { Name = "btnOk", Text = "OK", Location = new Point(360, top + 4), DialogResult = DialogResult.OK };
            var cancel = new Button { Name = "btnCancel", Text = "Abbrechen", Location = new Point(440, top + 4), DialogResult = DialogResult.Cancel };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ClientSize = new Size(528, top + 40);
            return form;
        }

        public static SecureString Secure(string text)
        {
            var secure = new SecureString();
            foreach (var character in text)
            {
                secure.AppendChar(character);
            }

            return secure;
        }
    }

    internal class ExportDialog : IExportDialog
    {
        private readonly ExportDialogCreationParameters parameters;

        public ExportDialog(ExportDialogCreationParameters parameters)
        {
            this.parameters = parameters;
        }

        public string FilePath { get; private set; }

        public string BackupName { get; private set; }

        public string BackupDescription { get; private set; }

        public IFileSecurity FileSecurity { get; private set; }

        public DialogResult Show()
        {
            var behaviour = this.parameters.Behaviour;
            var productivities = this.parameters.Productivities.ToList();
            var name = new TextBox { Name = "txtName", Text = behaviour.GetFileName(productivities) };
            var folder = new TextBox { Name = "txtFolder", Text = behaviour.GetDefaultBackupPath(this.parameters.ComponentId) };
            var description = new TextBox { Name = "txtDescription", Text = behaviour.GetDescription(this.parameters.ComponentId), Multiline = true, Height = 60 };
            var password = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true };
            var repeat = new TextBox { Name = "txtPasswordRepeat", UseSystemPasswordChar = true };
            using (var form = DialogForm.Create(behaviour.GetDialogTitle(productivities), new[]
                   {
                       Tuple.Create("Name:", (Control)name), Tuple.Create("Ordner:", (Control)folder), Tuple.Create("Beschreibung:", (Control)description),
                       Tuple.Create("Kennwort:", (Control)password), Tuple.Create("Kennwort wiederholen:", (Control)repeat),
                   }, out var ok))
            {
                form.FormClosing += (sender, e) =>
                {
                    if (form.DialogResult == DialogResult.OK && (name.Text.Trim().Length == 0 || password.Text != repeat.Text))
                    {
                        MessageBox.Show(form, name.Text.Trim().Length == 0 ? "Bitte geben Sie einen Namen an." : "Die Kennwörter stimmen nicht überein.", form.Text);
                        e.Cancel = true;
                    }
                };
                var result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    var fileName = ShuttleFileNameHandler.EscapeFileName(name.Text.Trim());
                    this.FilePath = Path.Combine(folder.Text, fileName.EndsWith(ShuttleFileNameHandler.Extension, StringComparison.OrdinalIgnoreCase) ? fileName : fileName + ShuttleFileNameHandler.Extension);
                    this.BackupName = name.Text.Trim();
                    this.BackupDescription = description.Text;
                    this.FileSecurity = password.Text.Length == 0
                                            ? null
                                            : new FileSecurity
                                            {
                                                ShuttleFileSecurityParams = new ShuttleFileSecurityParams
                                                {
                                                    Password = DialogForm.Secure(password.Text),
                                                    SecurityForShuttleFileCreation = new SecStatus { Encrypted = true, Signed = true, UsePassword = true },
                                                    SignatureCheckParms = new SignatureCheckParams { CheckMode = SignatureCheckParams.Mode.CheckSignatureAndDecrypt },
                                                },
                                            };
                }

                return result;
            }
        }
    }

    internal class ImportDialog : IImportDialog
    {
        /// <summary>The decoration that holds a productivity's client name for the backup module.</summary>
        private const string ClientNameDecoration = "Torderel.Pws.LugW32.Dbm::META::CLIENT";

        private readonly ImportDialogCreationParameters parameters;
        private readonly WorkItem workItem;

        public ImportDialog(ImportDialogCreationParameters parameters, WorkItem workItem)
        {
            this.parameters = parameters;
            this.workItem = workItem;
        }

        public ShuttleFileInfo FileInfo { get; private set; }

        public string DataPath { get; private set; }

        public IEnumerable<Productivity> SelectedProductivities { get; private set; }

        public IFileSecurity FileSecurity { get; private set; }

        public DialogResult Show()
        {
            var predicate = this.parameters.Behaviour.GetProductivityPredicate(this.parameters.ComponentId);
            var file = new TextBox { Name = "txtFile" };
            var datapath = new ComboBox { Name = "cboDatapath", DropDownStyle = ComboBoxStyle.DropDownList };
            var productivities = new CheckedListBox { Name = "lstProductivities", Height = 120, CheckOnClick = true };
            var password = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true, Enabled = false };
            var category = this.workItem.Services.Get<IConfigDBManager>(true).ConfigDB.GetComponent(this.parameters.ComponentId)?.GetDataCategory(this.parameters.DataCategory);
            var directories = category?.GetAvailableDirectories().ToList() ?? new List<IConfigAvailableDirectory>();
            datapath.Items.AddRange(directories.Select(d => (object)d.Path).ToArray());
            datapath.SelectedItem = category?.GetActiveDirectory()?.Path;
            ShuttleFile shuttleFile = null;
            file.TextChanged += (sender, e) =>
            {
                productivities.Items.Clear();
                this.FileInfo = null;
                shuttleFile = null;
                try
                {
                    this.FileInfo = this.ReadFileInfo(file.Text, out shuttleFile);
                }
                catch (Exception exception) when (exception is IOException || exception is InvalidDataException || exception is UnauthorizedAccessException || exception is ArgumentException)
                {
                    System.Diagnostics.Trace.WriteLine("DBM import dialog: " + exception.Message);
                }

                foreach (var productivity in this.FileInfo?.PwsPublicFileMetaData.Productivities.Where(predicate) ?? Enumerable.Empty<Productivity>())
                {
                    productivities.Items.Add(new ListEntry(productivity), true);
                }

                password.Enabled = this.FileInfo?.IsEncrypted == true;
            };
            using (var form = DialogForm.Create(this.parameters.Behaviour.GetDialogTitle(), new[]
                   {
                       Tuple.Create("Datei:", (Control)file), Tuple.Create("Datenpfad:", (Control)datapath),
                       Tuple.Create("Produktivitäten:", (Control)productivities), Tuple.Create("Kennwort:", (Control)password),
                   }, out var ok))
            {
                form.FormClosing += (sender, e) =>
                {
                    if (form.DialogResult != DialogResult.OK)
                    {
                        return;
                    }

                    var message = this.FileInfo == null ? "Die Datei ist keine Datensicherung."
                                  : productivities.CheckedItems.Count == 0 ? "Bitte wählen Sie mindestens eine Produktivität."
                                  : shuttleFile != null && !shuttleFile.IsKey(shuttleFile.Encrypted ? ShuttleFile.DeriveKey(DialogForm.Secure(password.Text), shuttleFile.Salt) : null) ? "Das Kennwort ist falsch."
                                  : null;
                    if (message != null)
                    {
                        MessageBox.Show(form, message, form.Text);
                        e.Cancel = true;
                    }
                };
                var result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.DataPath = (string)datapath.SelectedItem;
                    this.SelectedProductivities = productivities.CheckedItems.Cast<ListEntry>().Select(e => e.Productivity).ToList();
                    this.FileSecurity = new FileSecurity { ShuttleFileSecurityParams = new ShuttleFileSecurityParams { Password = DialogForm.Secure(password.Text) } };
                }

                return result;
            }
        }

        /// <summary>The productivities of a shuttle file (from its manifest) or of a DMT job (from the analyzer).</summary>
        private ShuttleFileInfo ReadFileInfo(string path, out ShuttleFile shuttleFile)
        {
            shuttleFile = null;
            if (!File.Exists(path))
            {
                return null;
            }

            if (path.EndsWith(".dmt", StringComparison.OrdinalIgnoreCase))
            {
                var content = this.parameters.AppAuftragAnalyzer.Analyze(this.parameters.AppServerProvider.Get().OpenAuftrag(path));
                return new ShuttleFileInfo
                {
                    FilePath = path,
                    FileType = FileType.Asc,
                    PwsPublicFileMetaData = new QueryFileMetaDataResult
                    {
                        Productivities = content.DmtProductivityContents.Select(c =>
                        {
                            ProductivityDecorator.Decorate(c.Productivity, ClientNameDecoration, c.ClientName);
                            return c.Productivity;
                        }).ToList(),
                    },
                };
            }

            shuttleFile = ShuttleFile.Read(path);
            return new ShuttleFileInfo
            {
                FilePath = path,
                FileType = FileType.Csv,
                IsEncrypted = shuttleFile.Encrypted,
                PwsPublicFileMetaData = new QueryFileMetaDataResult { Productivities = shuttleFile.Productivities.Select(p => p.Productivity).ToList() },
            };
        }

        private class ListEntry
        {
            public ListEntry(Productivity productivity)
            {
                this.Productivity = productivity;
            }

            public Productivity Productivity { get; }

            public override string ToString() => this.Productivity.ConsultantNumber + " / " + this.Productivity.ClientNumber;
        }
    }

    internal class DatapathDialogWorkItem : UIWorkItem, IDatapathDialogWorkItem
    {
        public event EventHandler HelpTopicRequested;

        public string ComponentId { get; set; }

        public string DataCategoryName { get; set; }

        public IEnumerable<Productivity> Productivities { get; set; }

        public DatapathDialogBehaviour Behaviour { get; private set; }

        public IConfigAvailableDirectory SelectedDirectory { get; private set; }

        public void CreateAndSetBehaviour<T>()
            where T : DatapathDialogBehaviour, new()
        {
            this.Behaviour = new T { WorkItem = this };
        }

        protected override void OnRunStarted()
        {
            var directories = new ListBox { Name = "lstDirectories", Height = 100 };
            var productivities = this.Productivities?.ToList() ?? new List<Productivity>();
            var names = new Label
            {
                Name = "lblProductivities",
                Height = 40,
                Text = string.Join(", ", productivities.Select(p => p.ConsultantNumber + " / " + p.ClientNumber + " " + this.Behaviour.ClientNameProvider?.GetClientName(p))),
            };
            var available = this.Behaviour.GetAvailableDirectories(this.ComponentId, this.DataCategoryName)?.ToList() ?? new List<IConfigAvailableDirectory>();
            directories.Items.AddRange(available.Select(d => (object)(d.Id + "  " + d.Path)).ToArray());
            using (var form = DialogForm.Create(this.Behaviour.GetTitle(this.ComponentId, productivities), new[]
                   {
                       Tuple.Create("Produktivitäten:", (Control)names), Tuple.Create("Datenpfad:", (Control)directories),
                   }, out var ok))
            {
                var help = new Button { Name = "btnHelp", Text = "Hilfe", Location = new Point(12, ok.Top) };
                help.Click += (sender, e) => this.HelpTopicRequested?.Invoke(this, EventArgs.Empty);
                form.Controls.Add(help);
                ok.Enabled = false;
                directories.SelectedIndexChanged += (sender, e) => ok.Enabled = directories.SelectedIndex >= 0;
                this.SelectedDirectory = form.ShowDialog() == DialogResult.OK ? available[directories.SelectedIndex] : null;
            }
        }
    }
}
