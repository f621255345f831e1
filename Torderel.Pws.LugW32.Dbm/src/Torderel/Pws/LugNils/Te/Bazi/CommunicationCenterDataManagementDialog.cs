/*
 * A Windows Forms smart part that only presents state: it lists data-centre backups in a grid and
 * turns button clicks and a periodic timer into events. The code that handles those events calls
 * the matching Begin/End method pairs, which hide and restore the controls around each request.
 * When the model's backup list, consultant numbers or selection change, callbacks registered in
 * BindToInternal revalidate the grid prompt and the enabled state of each button. OnLoad builds
 * the grid and binds the model, OnShown fires the first status and productivity requests, and
 * OnClose stops the timer and detaches the grid handler.
 */
namespace Torderel.Pws.LugNils.Te.Bazi
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Torderel.Framework.ActionModel;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PresentationModel;
    using Torderel.Framework.PresentationModel.Help;
    using Torderel.Framework.PresentationModel.SmartParts;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.Windows.Controls;
    using Torderel.Framework.Windows.Controls.ExtenderProviders;
    using Torderel.Framework.Windows.Forms;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Pws.Lug.Bazi;
    using Torderel.Pws.Lug.Bazi.UserInterface;

    /// <summary>
    /// Contains no request logic of its own: the buttons that reach the data centre only raise the
    /// events declared below, and results come back through the model bindings and the Begin/End
    /// methods.
    /// </summary>
    [TypeOptimizer]
    [CLSCompliant(false)]
    [SmartPart("Torderel.Pws.Lug.Dbm.CommunicationCenterDataManagementDialog")]
    public class CommunicationCenterDataManagementDialog : CommunicationCenterDataManagementDialogBaseType
    {
        private const double StatusUpdateIntervalInMs = 10000d; // 10 sec
        /// <summary>
        /// Created in the constructor with a ten-second interval. Its Elapsed event runs on a
        /// thread-pool thread, so status requests it triggers arrive off the UI thread; that is why
        /// the UI updates in this class go through InvokeIfRequired.
        /// </summary>
        private readonly System.Timers.Timer statusUpdateTimer = default(System.Timers.Timer);
        /// <summary>
        /// Owns the components created with it in InitializeComponent, such as the binding source,
        /// so that Dispose can release them together.
        /// </summary>
        private IContainer components;
        private Panel pnlContent;
        private ExtendedComboBox ecbDatapaths;
        private HelpButton btnHelp;
        private Button btnCancel;
        private Button btnOk;
        private Panel pnlLoader;
        private PictureBox picLoader;
        private Label lblLoaderText;
        private Button btnRequestInformation;
        private ExtendedTextBox etbConsultantNumber;
        private Button btnRequestData;
        private ExtendedLabel extendedLabel1;
        private SmartPartInfoProvider infoProvider;
        private MarkerProvider markerProvider;
        private BindingSource bindingSource;
        private DeckWorkspace deckWorkspace;
        private HelpProvider helpProvider;
        private Button btnResetState;
        private Panel pnlRequestFilter;
        private RadioButton radioButton2;
        private RadioButton radioButton1;

        /// <summary>
        /// Null until OnLoad takes it from the list browser's PlatformGrid, and stays null if that
        /// grid is not an ExtendedGrid; selection, enabling and OnClose all use it afterwards.
        /// </summary>
        private ExtendedGrid backupEntryGrid;
        /// <summary>
        /// Created in OnLoad under a fresh GUID key, so every dialog instance gets its own list
        /// browser inside deckWorkspace.
        /// </summary>
        private IListBrowserSmartPart backupEntryListBrowserSmartPart = default(IListBrowserSmartPart);

        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on an explicit Dispose, not when called from
            // a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The two radio buttons bind Checked to RequestLastBackups and
        /// RequestAllBackups, the consultant text box binds Text to RawConsultantNumbers, and the
        /// dialog binds Title. These bindings resolve against the model type here and against the
        /// real model once OnLoad assigns bindingSource.DataSource. pnlLoader starts hidden over
        /// the content area, and ecbDatapaths starts disabled with no tab stop.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CommunicationCenterDataManagementDialog));
            pnlContent = new Panel();
            pnlRequestFilter = new Panel();
            radioButton2 = new RadioButton();
            bindingSource = new BindingSource(components);
            radioButton1 = new RadioButton();
            btnResetState = new Button();
            extendedLabel1 = new ExtendedLabel();
            btnRequestData = new Button();
            etbConsultantNumber = new ExtendedTextBox();
            btnRequestInformation = new Button();
            pnlLoader = new Panel();
            lblLoaderText = new Label();
            picLoader = new PictureBox();
            btnCancel = new Button();
            btnOk = new Button();
            btnHelp = new HelpButton();
            ecbDatapaths = new ExtendedComboBox();
            deckWorkspace = new DeckWorkspace();
            infoProvider = new SmartPartInfoProvider();
            markerProvider = new MarkerProvider();
            helpProvider = new HelpProvider();
            pnlContent.SuspendLayout();
            pnlRequestFilter.SuspendLayout();
            ((ISupportInitialize)bindingSource).BeginInit();
            pnlLoader.SuspendLayout();
            ((ISupportInitialize)picLoader).BeginInit();
            ((ISupportInitialize)markerProvider).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor =
                (((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
            this.pnlContent.Controls.Add(this.pnlRequestFilter);
            this.pnlContent.Controls.Add(this.btnResetState);
            this.pnlContent.Controls.Add(this.extendedLabel1);
            this.pnlContent.Controls.Add(this.btnRequestData);
            this.pnlContent.Controls.Add(this.etbConsultantNumber);
            this.pnlContent.Controls.Add(this.btnRequestInformation);
            this.pnlContent.Controls.Add(this.pnlLoader);
            this.pnlContent.Controls.Add(this.btnCancel);
            this.pnlContent.Controls.Add(this.btnOk);
            this.pnlContent.Controls.Add(this.btnHelp);
            this.pnlContent.Controls.Add(this.ecbDatapaths);
            this.pnlContent.Controls.Add(this.deckWorkspace);
            this.pnlContent.Location = new Point(20, 20);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(800, 558);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlRequestFilter
            // 
            this.pnlRequestFilter.Controls.Add(this.radioButton2);
            this.pnlRequestFilter.Controls.Add(this.radioButton1);
            this.pnlRequestFilter.Location = new Point(445, 5);
            this.pnlRequestFilter.Name = "pnlRequestFilter";
            this.pnlRequestFilter.Size = new System.Drawing.Size(232, 24);
            this.pnlRequestFilter.TabIndex = 10;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.DataBindings.Add(new Binding("Checked", this.bindingSource, "RequestAllBackups", true));
            this.helpProvider.SetHelpKeyword(this.radioButton2, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.ViewAllBackups");
            this.helpProvider.SetHelpNavigator(this.radioButton2, HelpNavigator.TopicId);
            this.radioButton2.Location = new Point(112, 3);
            this.radioButton2.Name = "radioButton2";
            this.helpProvider.SetShowHelp(this.radioButton2, true);
            this.radioButton2.Size = new System.Drawing.Size(112, 17);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "gesamter Zeitraum";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(CommunicationCenterDataManagementDialogModel);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.DataBindings.Add(new Binding("Checked", this.bindingSource, "RequestLastBackups", true));
            this.helpProvider.SetHelpKeyword(this.radioButton1, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.ViewLastYears");
            this.helpProvider.SetHelpNavigator(this.radioButton1, HelpNavigator.TopicId);
            this.radioButton1.Location = new Point(3, 3);
            this.radioButton1.Name = "radioButton1";
            this.helpProvider.SetShowHelp(this.radioButton1, true);
            this.radioButton1.Size = new System.Drawing.Size(103, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "letzte zwei Jahre";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // btnResetState
            // 
            this.helpProvider.SetHelpKeyword(this.btnResetState, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Reset");
            this.helpProvider.SetHelpNavigator(this.btnResetState, HelpNavigator.TopicId);
            this.btnResetState.Location = new Point(601, 532);
            this.btnResetState.Name = "btnResetState";
            this.markerProvider.SetNoteLinkText(this.btnResetState, "");
            this.markerProvider.SetNoteText(this.btnResetState, "");
            this.helpProvider.SetShowHelp(this.btnResetState, true);
            this.btnResetState.Size = new System.Drawing.Size(95, 23);
            this.btnResetState.TabIndex = 8;
            this.btnResetState.Text = "&Zurücksetzen";
            this.btnResetState.UseVisualStyleBackColor = true;
            this.btnResetState.Click += new EventHandler(this.OnRequestStatusResetClick);
            // 
            // extendedLabel1
            // 
            this.extendedLabel1.Caption = "Berater-Nr.:";
            this.extendedLabel1.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.MiddleLeft;
            this.extendedLabel1.CaptionWidth = 61;
            this.extendedLabel1.ForeColor = Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.extendedLabel1.Location = new Point(5, 5);
            this.extendedLabel1.Name = "extendedLabel1";
            this.extendedLabel1.Size = new System.Drawing.Size(130, 22);
            this.extendedLabel1.TabIndex = 0;
            // 
            // btnRequestData
            // 
            this.btnRequestData.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.helpProvider.SetHelpKeyword(this.btnRequestData, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Request");
            this.helpProvider.SetHelpNavigator(this.btnRequestData, HelpNavigator.Topic);
            this.btnRequestData.Location = new Point(399, 532);
            this.btnRequestData.Name = "btnRequestData";
            this.markerProvider.SetNoteLinkText(this.btnRequestData, "");
            this.markerProvider.SetNoteText(this.btnRequestData, "");
            this.helpProvider.SetShowHelp(this.btnRequestData, true);
            this.btnRequestData.Size = new System.Drawing.Size(95, 23);
            this.btnRequestData.TabIndex = 6;
            this.btnRequestData.Text = "&Anfordern";
            this.btnRequestData.UseVisualStyleBackColor = true;
            this.btnRequestData.Click += new EventHandler(this.OnRequestDataClick);
            // 
            // etbConsultantNumber
            // 
            this.etbConsultantNumber.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.etbConsultantNumber.Caption = "";
            this.etbConsultantNumber.CaptionAlign = Torderel.Framework.Windows.Controls.CaptionAlignment.TopLeft;
            this.etbConsultantNumber.CaptionPaddingX = 0;
            this.etbConsultantNumber.DataBindings.Add(new Binding("Text", this.bindingSource, "RawConsultantNumbers", true));
            this.helpProvider.SetHelpKeyword(this.etbConsultantNumber, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Consultant");
            this.etbConsultantNumber.Location = new Point(141, 5);
            this.markerProvider.SetMandatory(this.etbConsultantNumber, true);
            this.etbConsultantNumber.Name = "etbConsultantNumber";
            this.markerProvider.SetNoteLinkText(this.etbConsultantNumber, "");
            this.markerProvider.SetNoteText(this.etbConsultantNumber, "");
            this.etbConsultantNumber.NullConversion =
                Torderel.Framework.Windows.Controls.NullConversionType.Text;
            this.etbConsultantNumber.NullTextStyle = Torderel.Framework.Windows.Controls.NullTextStyleType.Default;
            this.etbConsultantNumber.NullValueText = "Beraternummer";
            this.helpProvider.SetShowHelp(this.etbConsultantNumber, true);
            this.etbConsultantNumber.Size = new System.Drawing.Size(197, 22);
            this.etbConsultantNumber.TabIndex = 1;
            // 
            // btnRequestInformation
            // 
            this.helpProvider.SetHelpKeyword(this.btnRequestInformation, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Refresh");
            this.helpProvider.SetHelpNavigator(this.btnRequestInformation, HelpNavigator.TopicId);
            this.btnRequestInformation.Location = new Point(344, 5);
            this.btnRequestInformation.Name = "btnRequestInformation";
            this.markerProvider.SetNoteLinkText(this.btnRequestInformation, "");
            this.markerProvider.SetNoteText(this.btnRequestInformation, "");
            this.helpProvider.SetShowHelp(this.btnRequestInformation, true);
            this.btnRequestInformation.Size = new System.Drawing.Size(95, 23);
            this.btnRequestInformation.TabIndex = 2;
            this.btnRequestInformation.Text = "&Aktualisieren";
            this.btnRequestInformation.UseVisualStyleBackColor = true;
            this.btnRequestInformation.Click += new EventHandler(this.OnRequestInfoClick);
            // 
            // pnlLoader
            // 
            this.pnlLoader.Anchor =
                (((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
            this.pnlLoader.BackColor = Color.White;
            this.pnlLoader.BorderStyle = BorderStyle.FixedSingle;
            this.pnlLoader.Controls.Add(this.lblLoaderText);
            this.pnlLoader.Controls.Add(this.picLoader);
            this.pnlLoader.Location = new Point(275, 168);
            this.pnlLoader.Name = "pnlLoader";
            this.pnlLoader.Padding = new System.Windows.Forms.Padding(20);
            this.pnlLoader.Size = new System.Drawing.Size(250, 117);
            this.pnlLoader.TabIndex = 5;
            this.pnlLoader.Visible = false;
            // 
            // lblLoaderText
            // 
            this.lblLoaderText.Dock = DockStyle.Bottom;
            this.lblLoaderText.Location = new Point(20, 70);
            this.lblLoaderText.Name = "lblLoaderText";
            this.lblLoaderText.Size = new System.Drawing.Size(208, 25);
            this.lblLoaderText.TabIndex = 0;
            this.lblLoaderText.Text = "Bitte warten ...";
            this.lblLoaderText.TextAlign = ContentAlignment.TopCenter;
            // 
            // picLoader
            // 
            this.picLoader.Dock = DockStyle.Top;
            this.picLoader.Image = ((Image)(resources.GetObject("picLoader.Image")));
            this.picLoader.Location = new Point(20, 20);
            this.picLoader.Name = "picLoader";
            this.picLoader.Size = new System.Drawing.Size(208, 39);
            this.picLoader.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoader.TabIndex = 0;
            this.picLoader.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.helpProvider.SetHelpKeyword(this.btnCancel, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Close");
            this.helpProvider.SetHelpNavigator(this.btnCancel, HelpNavigator.Topic);
            this.btnCancel.Location = new Point(702, 532);
            this.btnCancel.Name = "btnCancel";
            this.markerProvider.SetNoteLinkText(this.btnCancel, "");
            this.markerProvider.SetNoteText(this.btnCancel, "");
            this.helpProvider.SetShowHelp(this.btnCancel, true);
            this.btnCancel.Size = new System.Drawing.Size(95, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Schließen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.OnCloseClick);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.helpProvider.SetHelpKeyword(this.btnOk, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Import");
            this.helpProvider.SetHelpNavigator(this.btnOk, HelpNavigator.Topic);
            this.btnOk.Location = new Point(500, 532);
            this.btnOk.Name = "btnOk";
            this.markerProvider.SetNoteLinkText(this.btnOk, "");
            this.markerProvider.SetNoteText(this.btnOk, "");
            this.helpProvider.SetShowHelp(this.btnOk, true);
            this.btnOk.Size = new System.Drawing.Size(95, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "&Einspielen";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OnRestoreClick);
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.btnHelp.BackColor = Color.Transparent;
            this.helpProvider.SetHelpKeyword(this.btnHelp, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Help");
            this.btnHelp.HelpManager = null;
            this.helpProvider.SetHelpNavigator(this.btnHelp, HelpNavigator.Topic);
            this.btnHelp.Image = ((Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageAlign = ContentAlignment.MiddleRight;
            this.btnHelp.Location = new Point(3, 532);
            this.btnHelp.Name = "btnHelp";
            this.markerProvider.SetNoteLinkText(this.btnHelp, "");
            this.markerProvider.SetNoteText(this.btnHelp, "");
            this.helpProvider.SetShowHelp(this.btnHelp, true);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.TextAlign = ContentAlignment.MiddleLeft;
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new EventHandler(this.OnHelpClick);
            // 
            // ecbDatapaths
            // 
            this.ecbDatapaths.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.ecbDatapaths.Caption = "Die gewählten RZ-Sicherungen werden eingespielt in:";
            this.ecbDatapaths.CaptionWidth = 46;
            this.ecbDatapaths.DisplayMember = "Path";
            this.ecbDatapaths.DropDownStyle =
                ExtendedComboBox.ExtendedComboBoxStyle.DropDownList;
            this.ecbDatapaths.Enabled = false;
            this.ecbDatapaths.Location = new Point(5, 461);
            this.ecbDatapaths.Name = "ecbDatapaths";
            this.markerProvider.SetNoteLinkText(this.ecbDatapaths, "");
            this.markerProvider.SetNoteText(this.ecbDatapaths, "");
            this.ecbDatapaths.Size = new System.Drawing.Size(410, 41);
            this.ecbDatapaths.TabIndex = 5;
            this.ecbDatapaths.TabStop = false;
            // 
            // deckWorkspace
            // 
            this.deckWorkspace.Location = new Point(5, 34);
            this.deckWorkspace.Name = "deckWorkspace";
            this.deckWorkspace.Size = new System.Drawing.Size(792, 421);
            this.deckWorkspace.TabIndex = 4;
            this.deckWorkspace.TabStop = false;
            this.deckWorkspace.WorkItem = null;
            this.deckWorkspace.WorkspaceManager = null;
            // 
            // markerProvider
            // 
            this.markerProvider.LegacyFieldColor = Color.FromArgb(0, 0, 255);
            this.markerProvider.NoteFieldColor = Color.FromArgb(0, 128, 0);
            // 
            // control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.DataBindings.Add(new Binding("Title", this.bindingSource, "Title", true));
            this.MinimumSize = new System.Drawing.Size(840, 505);
            this.Name = "CommunicationCenterDataManagementDialog";
            this.Size = new System.Drawing.Size(840, 598);
            pnlContent.ResumeLayout(false);
            pnlRequestFilter.ResumeLayout(false);
            pnlRequestFilter.PerformLayout();
            ((ISupportInitialize)bindingSource).EndInit();
            pnlLoader.ResumeLayout(false);
            ((ISupportInitialize)picLoader).EndInit();
            ((ISupportInitialize)markerProvider).EndInit();
            ResumeLayout(false);
        }

        private enum DialogUiState
        {
            DataRequest,
            InfoRequest,
            StatusRequest,
            ProductivityRequest
        }

        /// <summary>
        /// Injected through the constructor. It is used as the parent for messages, smart parts and
        /// the grid owner, and is cast to UIWorkItem where those calls need one.
        /// </summary>
        private WorkItem WorkItem { get; set; }

        private IActionManager ActionManager { get; set; }

        private ISmartPartManager SmartPartManager { get; set; }

        /// <summary>
        /// Built from the grid's checked rows with a lazy Select, so each Any or All call re-reads
        /// the current check state. Rows whose bound object is not a CommunicationCenterBackupEntry
        /// come out as null because of the as cast.
        /// </summary>
        private IEnumerable<CommunicationCenterBackupEntry> SelectedBackupEntries
        {
            get
            {
                if (this.backupEntryGrid.CheckedData != null)
                    return this.backupEntryGrid.CheckedData.Rows.Select(s => s.BindedObject as CommunicationCenterBackupEntry);
                else
                {
                    // Returning an empty sequence lets callers use Any and All without a null
                    // check when no rows are checked.
                    return Enumerable.Empty<CommunicationCenterBackupEntry>();
                }
            }
        }

        protected override HelpProvider HelpProvider => this.helpProvider;

        /// <summary>
        /// Raised by the request button. The other events come from the refresh button, the timer,
        /// OnShown and the reset button, and each has no effect when no handler is attached.
        /// </summary>
        public event EventHandler BackupDataRequested;

        public event EventHandler BackupStatusRequested;

        public event EventHandler BackupInfoRequested;

        public event EventHandler ProductivityInfoRequested;

        public event EventHandler BackupStatusResetRequested;

        /// <summary>
        /// Gives code in the same assembly direct access to the grid created in OnLoad.
        /// </summary>
        internal ExtendedGrid BackupEntryGrid => this.backupEntryGrid;

        public CommunicationCenterDataManagementDialog(
            [Dependency] WorkItem workItem, 
            [ServiceDependency] IActionManager actionManager,
            [ServiceDependency] ISmartPartManager smartPartManager)
        {
            // Each Guard call rejects a null dependency before any field or control is created.
            Guard.ArgumentNotNull(workItem, "workItem");
            Guard.ArgumentNotNull(actionManager, "actionManager");
            Guard.ArgumentNotNull(smartPartManager, "smartPartManager");

            this.WorkItem = workItem;
            this.ActionManager = actionManager;
            this.SmartPartManager = smartPartManager;

            // Only constructs the timer. It is enabled and its Elapsed handler attached in OnLoad,
            // so no tick can fire before the model and grid exist.
            this.statusUpdateTimer = new System.Timers.Timer(StatusUpdateIntervalInMs);

            this.InitializeComponent();

            // Applied after InitializeComponent because the designer code sets no size for the
            // help button.
            this.btnHelp.Size = new Size(24, 23);

            this.UpdateSmartPartInfo();
            this.ActionManager.AddNewActionSourceHost("defaultActionSourceHostKey", this.WorkItem.RootWorkItem);
        }

        /// <summary>
        /// Called before a status request. It disables the inputs and shows the "please wait" panel
        /// until the matching End call restores them.
        /// </summary>
        public void BeginRequestBackupEntryStatus()
        {
            using (Tracer.TraceMethod(this))
            {
                this.DisableInterface();
                this.ShowLoader();
            }
        }

        /// <summary>
        /// Receives the failure of the request, or null on success, in which case nothing is traced
        /// or shown. It always hides the loader and re-enables the controls afterwards.
        /// </summary>
        public void EndRequestBackupEntryStatus(Exception ex)
        {
            using (Tracer.TraceMethod(this, ex))
            {
                this.TraceAndDisplayException(ex);
                this.HideLoader();
                this.EnableInterface();
                // Required after EnableInterface, which switches on the OK and request buttons no
                // matter what is selected. This pass disables them again when the consultant
                // number or selection does not allow them.
                this.SetUserInterfaceState();
            }
        }

        public void BeginRequestBackupEntryData()
        {
            using (Tracer.TraceMethod(this))
            {
                this.DisableInterface();
                this.ShowLoader();
            }
        }

        public void EndRequestBackupEntryData(Exception ex)
        {
            using (Tracer.TraceMethod(this, ex))
            {
                this.TraceAndDisplayException(ex);
                this.HideLoader();
                this.EnableInterface();
                this.SetUserInterfaceState();
            }
        }

        public void BeginRequestBackupEntryInfo()
        {
            using (Tracer.TraceMethod(this))
            {
                this.DisableInterface();
                this.ShowLoader();
            }
        }

        public void EndRequestBackupEntryInfo(Exception ex)
        {
            using (Tracer.TraceMethod(this, ex))
            {
                this.TraceAndDisplayException(ex);
                this.HideLoader();
                this.EnableInterface();
                this.SetUserInterfaceState();
            }
        }

        /// <summary>
        /// Shows the check box column only when the model holds at least one entry. Otherwise it
        /// hides the column and shows a no-data prompt, because with no rows there is nothing to
        /// check.
        /// </summary>
        private void ValidateBackupEntries()
        {
            using (Tracer.TraceMethod(this))
            {
                this.InvokeIfRequired(() =>
                {
                    var model = this.Model;
                    if (model != null && model.BackupEntries != null && model.BackupEntries.Any())
                    {
                        this.backupEntryGrid.ShowCheckBoxColumn = true;
                        this.backupEntryGrid.HidePrompt();
                    }
                    else
                    {
                        this.backupEntryGrid.ShowCheckBoxColumn = false;
                        this.backupEntryGrid.ShowNoDataPrompt = true;
                        // Chooses between two prompt texts: one when the model flags that the data
                        // centre reported no available data, and the general one otherwise,
                        // including when the model is null.
                        this.backupEntryGrid.NoDataPrompt = model?.NoAvailableDataReportedByCc == true
                            ? Resources.NoAvailableDataReportedByCc
                            : Resources.NoBackupEntryDataLoaded;

                        this.backupEntryGrid.ShowPrompt(PromptTypes.NoData, this.backupEntryGrid.NoDataPrompt);
                        this.backupEntryGrid.RefreshNoDataPrompt();
                    }
                });
            }
        }

        /// <summary>
        /// Works out three buttons from the checked rows. Reset needs no Backed entry. Request and
        /// import both need at most one entry per client; request then also needs every entry
        /// Backed and none matching a Requested entry, while import needs every entry Received.
        /// </summary>
        private void ValidateBackupEntriesSelection()
        {
            using (Tracer.TraceMethod(this))
            {
                var isEntrySelected = this.SelectedBackupEntries.Any();
                var requestDataActive = isEntrySelected;
                var requestRestoreActive = isEntrySelected;
                // All three start false when nothing is checked, so with an empty selection every
                // button stays disabled.
                var requestStateResetActive = isEntrySelected;

                if (isEntrySelected)
                {
                    requestStateResetActive &= this.SelectedBackupEntries.All(e =>
                        e.State != CommunicationCenterBackupEntryState.Backed);

                    // Example: entries for clients 10, 10 and 20 give group counts 2 and 1, so the
                    // flag is true and both request and import are disabled, while reset can still
                    // be enabled.
                    var hasMultipleBackupsForClientSelected =
                        this.SelectedBackupEntries
                            .GroupBy(b => b.ClientNumber)
                            .Select(g => g.ToList().Count)
                            .Any(c => c > 1);

                    requestDataActive &= !hasMultipleBackupsForClientSelected;
                    requestRestoreActive &= !hasMultipleBackupsForClientSelected;

                    if (!hasMultipleBackupsForClientSelected)
                    {
                        // Each check needs every entry in one state, so a mixed selection of
                        // Backed and Received enables neither request nor import.
                        requestDataActive &= this.SelectedBackupEntries.All(b => b.State == CommunicationCenterBackupEntryState.Backed);
                        requestRestoreActive &= this.SelectedBackupEntries.All(b => b.State == CommunicationCenterBackupEntryState.Received);
                    }

                    if (requestDataActive)
                    {
                        // Collects every model entry already in Requested state, whether checked
                        // or not, to block asking again for data that is already on order.
                        var requestedEntries = this.Model.BackupEntries.Where(b => b.State == CommunicationCenterBackupEntryState.Requested).ToArray();

                        var overlappingRequestEntryExists = false;
                        foreach (var entry in this.SelectedBackupEntries)
                        {
                            if (entry != null)
                            {
                                foreach (var requestedEntry in requestedEntries)
                                {
                                    // The first match ends both loops, because a single overlap is
                                    // enough to disable the request button.
                                    if (entry.IsEqualTo(requestedEntry, false))
                                    {
                                        overlappingRequestEntryExists = true;
                                        break;
                                    }
                                }

                                if (overlappingRequestEntryExists)
                                {
                                    break;
                                }
                            }
                        }

                        requestDataActive = !overlappingRequestEntryExists;
                    }
                }

                // The results are computed on the calling thread, but the buttons are set on the
                // UI thread.
                this.InvokeIfRequired(
                    () =>
                    {
                        this.btnOk.Enabled = requestRestoreActive;
                        this.btnRequestData.Enabled = requestDataActive;
                        this.btnResetState.Enabled = requestStateResetActive;
                    });
            }
        }

        /// <summary>
        /// Returns without changing the button when the sender is not an ExtendedTextBox; otherwise
        /// it checks the box's current text.
        /// </summary>
        private void ValidateConsultantNumber(object sender)
        {
            using (Tracer.TraceMethod(this, sender))
            {
                var textBox = sender as ExtendedTextBox;
                if (textBox == null)
                    return;

                this.ValidateConsultantNumber(textBox.Text);
            }
        }

        /// <summary>
        /// Used for model callbacks that already supply parsed numbers. The refresh button is
        /// enabled only when every element is in range, and a null element fails the check.
        /// </summary>
        private void ValidateConsultantNumbers(int?[] value)
        {
            using (Tracer.TraceMethod(this, value))
            {
                var validConsultantNumber = value.All(IsConsultantNumberValid);

                this.InvokeIfRequired(() => this.btnRequestInformation.Enabled = validConsultantNumber);
            }
        }

        private void ValidateConsultantNumber(string textValue)
        {
            using (Tracer.TraceMethod(this, textValue))
            {
                // A null parse result disables refresh. An empty array passes All and enables it.
                var consultantNumbers = textValue.ToIntArray();
                var validConsultantNumber = (consultantNumbers != null) && consultantNumbers.All(IsConsultantNumberValid);

                this.InvokeIfRequired(() => this.btnRequestInformation.Enabled = validConsultantNumber);
            }
        }

        /// <summary>
        /// Example: null, 999 and 10000000 are rejected, while 1000 and 9999999 are the inclusive
        /// limits that pass.
        /// </summary>
        private static bool IsConsultantNumberValid(int? value)
        {
            using (var methodTrace = Tracer.TraceMethod(null, value))
            {
                var returnValue = false;

                if (value != null)
                {
                    returnValue = value >= 1000 && (value <= 9999999);
                }

                Tracer.SetMethodReturnValue(methodTrace, returnValue);

                return returnValue;
            }
        }

        private void Model_OnConsultantNumberChanged(int?[] consultantNumbers)
        {
            using (Tracer.TraceMethod(this, consultantNumbers))
            {
                this.ValidateConsultantNumbers(consultantNumbers);
            }
        }

        /// <summary>
        /// Sets the list browser's data source on the UI thread, then refreshes the check box
        /// column and prompt to match the new list.
        /// </summary>
        private void Model_OnBackupEntriesChanged(IEnumerable<CommunicationCenterBackupEntry> newListOfEntries)
        {
            using (Tracer.TraceMethod(this, newListOfEntries))
            {
                this.InvokeIfRequired(() =>
                {
                    this.backupEntryListBrowserSmartPart.DataSource = newListOfEntries;
                });
            }

            this.ValidateBackupEntries();
        }

        /// <summary>
        /// Runs when the model's selection changes, including the write made by
        /// OnCheckBoxColumnCellsUpdated.
        /// </summary>
        private void Model_OnSelectedBackupEntriesChanged(IEnumerable<CommunicationCenterBackupEntry> selectedBackupEntries)
        {
            using (Tracer.TraceMethod(this, selectedBackupEntries))
            {
                this.ValidateBackupEntriesSelection();
            }
        }

        /// <summary>
        /// Pushes a copied list of the checked rows into the model. The model's selection binding
        /// then calls back into ValidateBackupEntriesSelection, so changing a check box updates the
        /// buttons by this path.
        /// </summary>
        private void OnCheckBoxColumnCellsUpdated(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                this.InvokeIfRequired(
                    () =>
                    {
                        var model = this.Model;

                        if (model != null)
                        {
                            model.SelectedBackupEntries = this.SelectedBackupEntries.ToList();
                        }
                    });
            }
        }

        private void OnRequestStatusResetClick(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                this.RaiseBackupStatusResetRequested();
            }
        }

        private void OnRequestDataClick(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                this.RaiseBackupDataRequested();
            }
        }

        /// <summary>
        /// The action result is stored on the model before termination is requested, so handling
        /// that runs on termination can tell import from close.
        /// </summary>
        private void OnRestoreClick(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                this.Model.ActionResult = ModelBase.Action.Ok;
                this.RaiseTerminationRequested();
            }
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                this.Model.ActionResult = ModelBase.Action.Cancel;
                this.RaiseTerminationRequested();
            }
        }

        /// <summary>
        /// Raises three requests in a fixed order: backup info first, then status, then
        /// productivity info.
        /// </summary>
        private void OnRequestInfoClick(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                this.RaiseBackupInfoRequested();
                this.RaiseBackupStatusRequested();
                this.RaiseProductivityInfoRequested();
            }
        }

        /// <summary>
        /// Unlike the per-control help set through helpProvider, this opens the general topic for
        /// the dialog.
        /// </summary>
        private void OnHelpClick(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                this.RaiseUserHelpRequested("Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.About");
            }
        }

        private void RaiseBackupDataRequested()
        {
            using (Tracer.TraceMethod(this))
            {
                this.BackupDataRequested?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unlike the other raise helpers, this one writes no trace entry.
        /// </summary>
        private void RaiseBackupStatusResetRequested()
        {
            this.BackupStatusResetRequested?.Invoke(this, EventArgs.Empty);
        }

        private void RaiseBackupStatusRequested()
        {
            using (Tracer.TraceMethod(this))
            {
                this.BackupStatusRequested?.Invoke(this, EventArgs.Empty);
            }
        }

        private void RaiseBackupInfoRequested()
        {
            using (Tracer.TraceMethod(this))
            {
                this.BackupInfoRequested?.Invoke(this, EventArgs.Empty);
            }
        }

        private void RaiseProductivityInfoRequested()
        {
            using (Tracer.TraceMethod(this))
            {
                this.ProductivityInfoRequested?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ShowLoader()
        {
            using (Tracer.TraceMethod(this))
            {
                this.InvokeIfRequired(() => this.pnlLoader.Visible = true);
            }
        }

        private void HideLoader()
        {
            using (Tracer.TraceMethod(this))
            {
                this.InvokeIfRequired(() => this.pnlLoader.Visible = false);
            }
        }

        /// <summary>
        /// Recomputes the refresh button from the text box, then the grid prompt, then the import,
        /// request and reset buttons from the checked rows.
        /// </summary>
        private void SetUserInterfaceState()
        {
            using (Tracer.TraceMethod(this))
            {
                this.ValidateConsultantNumber(this.etbConsultantNumber);
                this.ValidateBackupEntries();
                this.ValidateBackupEntriesSelection();
            }
        }

        private void DisableInterface()
        {
            using (Tracer.TraceMethod(this))
            {
                this.SetInterfaceEnableState(false);
            }
        }

        private void EnableInterface()
        {
            using (Tracer.TraceMethod(this))
            {
                this.SetInterfaceEnableState(true);
            }
        }

        /// <summary>
        /// Covers the OK, close, request and refresh buttons, the grid and the text box, which is
        /// made read-only rather than disabled. The reset button and the data path list are left as
        /// they are.
        /// </summary>
        private void SetInterfaceEnableState(bool isEnabled)
        {
            using (Tracer.TraceMethod(this))
            {
                this.InvokeIfRequired(
                    () =>
                    {
                        this.btnOk.Enabled = isEnabled;
                        this.btnCancel.Enabled = isEnabled;
                        this.btnRequestData.Enabled = isEnabled;
                        this.backupEntryGrid.Enabled = isEnabled;
                        this.etbConsultantNumber.ReadOnly = !isEnabled;
                        this.btnRequestInformation.Enabled = isEnabled;
                    });
            }
        }

        /// <summary>
        /// Returns at once on null, so the End methods can pass their argument through without
        /// checking it. A failure is traced as critical only when that trace level is active, and
        /// is always shown in a message whose title is the dialog title.
        /// </summary>
        protected void TraceAndDisplayException(Exception ex)
        {
            using (Tracer.TraceMethod(this, ex))
            {
                if (ex == null)
                {
                    return;
                }

                if (Tracer.ShouldTrace(Level.Critical, "Torderel.Pws.LugW32.Dbm.Critical"))
                {
                    Tracer.Critical("Torderel.Pws.LugW32.Dbm.Critical", ex);
                }

                var errorDialog = (new MessageFactory(this.WorkItem)).CreateMessage(
                    "Torderel.Pws.LugW32.Dbm.CommunicationCenterExceptionOccured");

                errorDialog.SetTitleParameters(this.Title);
                errorDialog.SetTextParameters(ex);
                errorDialog.Show(this.WorkItem as UIWorkItem);
            }
        }

        /// <summary>
        /// Expects Model to be set beforehand, because DialogBehavior, the entries and the data
        /// paths are all read from it here.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            using (Tracer.TraceMethod(this, e))
            {
                base.OnLoad(e);

                var dialogBehavior = this.Model.DialogBehavior;

                this.backupEntryListBrowserSmartPart = this.SmartPartManager.
                    AddNewSmartPart<IListBrowserSmartPart>(Guid.NewGuid().ToString(), this.WorkItem as UIWorkItem);

                this.backupEntryListBrowserSmartPart.DataSource = this.Model.BackupEntries;
                this.backupEntryListBrowserSmartPart.ViewStyle = ListBrowserViewStyle.Grid;

                // Complex search and the check box column are set up only when DialogBehavior
                // lists search columns. Otherwise the search area is hidden.
                if (dialogBehavior.SearchColumns.Any())
                {
                    this.backupEntryListBrowserSmartPart.InitialSearchText = null;
                    this.backupEntryListBrowserSmartPart.AllowComplexSearch = true;
                    this.backupEntryListBrowserSmartPart.ShowCheckBoxColumn = true;
                    this.backupEntryListBrowserSmartPart.GridSearchSmartPart.IsGotoSearchEnabled = false;
                    this.backupEntryListBrowserSmartPart.GridSearchSmartPart.DefaultSearchType = SearchTypes.Contains;
                    this.backupEntryListBrowserSmartPart.GridSearchSmartPart.SearchBehavior = SearchBehavior.GridView;
                    this.backupEntryListBrowserSmartPart.SetSearchColumnKeys(dialogBehavior.SearchColumns);
                    this.backupEntryListBrowserSmartPart.FormattedSearchPrompt = dialogBehavior.SearchPromptText;
                }
                else
                {
                    this.backupEntryListBrowserSmartPart.IsSearchVisible = false;
                }

                this.backupEntryListBrowserSmartPart.AddNewLinkEnabled = false;
                this.backupEntryListBrowserSmartPart.AddNewLinkCaption = string.Empty;

                // The smart part is shown in the workspace before its search is reset and before
                // its PlatformGrid is read below.
                this.deckWorkspace.Show(this.backupEntryListBrowserSmartPart);
                this.backupEntryListBrowserSmartPart.ResetSearch();

                if ((this.backupEntryGrid = this.backupEntryListBrowserSmartPart.PlatformGrid as ExtendedGrid) != null)
                {
                    // Keeps the user's sorting and grouping when a status refresh replaces the
                    // data source.
                    this.backupEntryGrid.DataSourceChangedOption = DataSourceChangedOptions.KeepSortingAndGroups;

                    if (dialogBehavior.GroupByColumns.Any())
                    {
                        this.backupEntryGrid.AddGroupByColumns(0, dialogBehavior.GroupByColumns);
                    }

                    // Columns listed as invisible but not found in band 0 are skipped without
                    // error.
                    dialogBehavior.InvisibleColumns.ForEach(
                        (ic) =>
                        {
                            var column = this.backupEntryGrid.GetColumn(0, ic);
                            if (column != null)
                            {
                                column.Visible = false;
                            }
                        });

                    // This subscription is the only link from check box clicks to the model's
                    // selection, and OnClose removes it.
                    this.backupEntryGrid.CheckBoxColumnCellsUpdated += this.OnCheckBoxColumnCellsUpdated;
                    this.backupEntryGrid.DescriptionMask = dialogBehavior.GroupingHeaderText;
                    this.backupEntryGrid.OwnerWorkItem = this.WorkItem as UIWorkItem;
                    this.backupEntryGrid.Key = "Torderel.Pws.Lug.Dbm.CommunicationCenterDialogBackupEntriesGrid";
                    this.backupEntryGrid.DefaultSettingsContextKey = "Torderel.Pws.LugW32.Dbm.SettingsContext.User";
                }

                this.ecbDatapaths.DataSource = this.Model.AvailableDatapaths;
                this.ecbDatapaths.SelectedItem = this.Model.SelectedDatapath;
                this.ecbDatapaths.Caption = Resources.CommunicationCenterDatapathsCaption;

                // Assigned after the grid and data paths are set up, which lets the designer
                // bindings push model values into the radio buttons, text box and title.
                this.bindingSource.DataSource = this.Model;

                // From here the timer raises a status request every ten seconds until OnClose
                // stops it.
                this.statusUpdateTimer.Enabled = true;
                this.statusUpdateTimer.Elapsed += this.StatusUpdateTimerOnElapsed;

                this.PrepareUserInterfaceForHelp();
            }
        }

        private void PrepareUserInterfaceForHelp()
        {
            this.btnHelp.HelpManager = null;

            // Finds the search area's child controls by type or by name so that F1 help works on
            // them as well, since they belong to the list browser and not to this dialog's
            // designer code.
            var control = ((IWindow)this.backupEntryListBrowserSmartPart.GridSearchSmartPart).PlatformObject.AsControl();

            var dropButton = control.Find<ExtendedDropDownButton>();
            var comboBoxSearch = control.Find<ExtendedComboBox>(p => p.Name == "comboBoxSearch");
            var buttonSearch = control.Find<Button>(p => p.Name == "btnSearch");
            var chkGroupBox = control.Find<ExtendedCheckBox>(p => p.Name == "chkGroupBox");
            var chkExtendedSearch = control.Find<ExtendedCheckBox>(p => p.Name == "chkExtendedSearch");

            this.HelpProvider.SetHelpKeyword(dropButton, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.QuickSearchSettings");
            this.HelpProvider.SetHelpKeyword(comboBoxSearch, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.QuickSearch");
            this.HelpProvider.SetHelpKeyword(buttonSearch, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Search");
            this.HelpProvider.SetHelpKeyword(chkGroupBox, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.Group");
            this.HelpProvider.SetHelpKeyword(chkExtendedSearch, "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.ExtendedSearch");
            this.HelpProvider.SetHelpKeyword(this.backupEntryListBrowserSmartPart.PlatformGrid.AsControl(), "Torderel.Pws.LugW32.Dbm.Help.CommunicationCenterDialog.BackupList");

            // Registers the dialog for help requests only after every keyword has been assigned.
            this.RegisterOnHelpRequested(this);
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the status handler and any Begin/End calls it makes run
        /// outside the UI thread.
        /// </summary>
        private void StatusUpdateTimerOnElapsed(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            using (Tracer.TraceMethod(this, sender, elapsedEventArgs))
            {
                this.RaiseBackupStatusRequested();
            }
        }

        protected override void OnShown(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                base.OnShown(sender, e);

                // Requests status and productivity info as soon as the dialog is shown, rather
                // than waiting ten seconds for the first tick.
                this.RaiseBackupStatusRequested();
                this.RaiseProductivityInfoRequested();

                // Sets the buttons before any data has arrived, which disables refresh until a
                // valid consultant number is entered.
                this.SetUserInterfaceState();
                this.statusUpdateTimer.Start();
            }
        }

        protected override void OnClose(object sender, EventArgs e)
        {
            using (Tracer.TraceMethod(this, sender, e))
            {
                // Stops the timer before closing it so that no further status request is raised
                // once the dialog is gone.
                this.statusUpdateTimer.Stop();
                this.statusUpdateTimer.Close();

                // Removes the handler attached in OnLoad so the grid no longer refers to this
                // dialog.
                this.backupEntryGrid.CheckBoxColumnCellsUpdated -= this.OnCheckBoxColumnCellsUpdated;

                base.OnClose(sender, e);
            }
        }

        protected override WindowSmartPartInfo CreateSmartPartInfo()
        {
            using (var methodTrace = Tracer.TraceMethod(this))
            {
                var info = base.CreateSmartPartInfo();

                // Registers the import and close buttons with the hosting window as its accept and
                // cancel buttons.
                info.AcceptButton = this.btnOk;
                info.CancelButton = this.btnCancel;

                Tracer.SetMethodReturnValue(methodTrace, info);

                return info;
            }
        }

        /// <summary>
        /// Registers one callback for each of three model properties, so these properties, and not
        /// the controls, drive the grid contents and the button validation.
        /// </summary>
        protected override void BindToInternal(CommunicationCenterDataManagementDialogModel model)
        {
            using (Tracer.TraceMethod(this, model))
            {
                model.Bind(v => v.BackupEntries, this.Model_OnBackupEntriesChanged);
                model.Bind(v => v.ConsultantNumbers, this.Model_OnConsultantNumberChanged);
                model.Bind(v => v.SelectedBackupEntries, this.Model_OnSelectedBackupEntriesChanged);
            }
        }
    }
}
