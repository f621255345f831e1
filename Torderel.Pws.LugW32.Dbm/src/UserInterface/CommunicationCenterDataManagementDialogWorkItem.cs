/*
 * Drives the modal dialog that lists the communication center's backups for a chosen datapath and
 * lets the user load their info, states, contents and productivity data, or reset states. The view
 * raises request events, which RegisterView wires to handlers. Each handler queues one action that
 * fills a request handler object through a model call, and usually a second action that pushes the
 * collected entries into the model. All queued actions run in order on one STA background thread,
 * which starts on demand and ends once the queue is drained. User and grid settings are loaded on
 * the view's first Load and saved when the dialog completes. A status refresh shows an antivirus
 * warning once no entry is left in the Requested state.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.SettingsModel;
using Torderel.Framework.Windows.Controls;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.Bazi.Config;
using Torderel.Pws.LugNils.Te.Bazi;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    /// <summary>
    /// Simple WorkItem to provide a modal dialog view for CommunicationCenterDataManagement.
    /// </summary>
    internal class CommunicationCenterDataManagementDialogWorkItem : StandaloneUIWorkItem<CommunicationCenterDataManagementDialogModel, CommunicationCenterDataManagementDialog, CommunicationCenterDataManagementDialogParameters,CommunicationCenterDataManagementDialogResult>
    {
        private const string TraceCategory = "Torderel.Pws.LugW32.Dbm";
        /// <summary>
        /// The same context and file name are passed to every read and write of DbmSettings. The
        /// grid settings use this context with a name of their own.
        /// </summary>
        private const string SettingsContext = "Torderel.Pws.LugW32.Dbm.SettingsContext.User";
        private const string SettingsFileName = "Torderel.Pws.LugW32.Dbm.Settings.User";

        /// <summary>
        /// The UI thread enqueues pending actions and the worker thread dequeues them. A concurrent
        /// queue lets both sides use it without taking the lock.
        /// </summary>
        private readonly ConcurrentQueue<Action> queuedActions = new ConcurrentQueue<Action>();
        /// <summary>
        /// Guards the check-and-start in StartOrEnqueue, so two enqueues at the same moment start
        /// only one worker thread.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Non-null while a worker thread drains the queue, and its presence tells StartOrEnqueue
        /// not to start another thread. The worker disposes and clears it when the queue is empty.
        /// </summary>
        private CancellationTokenSource currentCancellationToken;

        /// <summary>
        /// Injected through the constructor and used only by LoadSettings and SaveSettings.
        /// </summary>
        private ISettingsManager settingsManager { get; set; }

        #region "BackupEntry Data Request Handling (F12)"
        /// <summary>
        /// Requests the backup entry data.
        /// </summary>
        private void RequestBackupEntryData()
        {
            // Runs on the queue thread. The handler is disposed as soon as the model call returns,
            // and disposal drops the Completed subscription. Completion must therefore be raised
            // during that call for OnBackupEntryDataRequestCompleted to end the view's busy state.
            using (var rcc = new CommunicationCenterRequestBackupEntryDataHandler())
            {
                var model = Model;

                rcc.Completed += this.OnBackupEntryDataRequestCompleted;
                rcc.SelectedDatapath = model.SelectedDatapath.Path;
                // ToArray copies the selection as it stands when the action runs, so later changes
                // in the UI do not alter the request.
                rcc.RequestedBackups = model.SelectedBackupEntries.ToArray();
                rcc.SelectedDatapath = model.SelectedDatapath.Path;

                model.RequestBackupEntryData(rcc);
            }
        }

        private void OnBackupEntryDataRequested(object sender, EventArgs e)
        {
            // Begin runs on the raising thread before the action is queued, so the view shows its
            // busy state even while earlier actions are still running.
            View.BeginRequestBackupEntryData();
            StartOrEnqueue(this.RequestBackupEntryData);
        }

        private void OnBackupEntryDataRequestCompleted(object sender, UnhandledExceptionEventArgs e)
        {
            // An ExceptionObject that is not an Exception leaves this null, and the view ends the
            // request without an error.
            Exception exception = null;

            if ((e != null) && (e.ExceptionObject != null))
            {
                exception = e.ExceptionObject as Exception;
            }

            View.EndRequestBackupEntryData(exception);
        }
        #endregion

        #region "BackupEntryInfo Request Handling (F9)"
        /// <summary>
        /// Requests the backup entry information.
        /// </summary>
        /// <returns>List of CommunicationCenterBackupEntry.</returns>
        /// <exception cref="Exception">If a exception is thrown in an asynchronous task</exception>
        private List<CommunicationCenterBackupEntry> RequestBackupEntryInfo()
        {
            // The list is created outside the using block so it outlives the handler, whose
            // disposal clears BackupEntryDiscovered. Entries arrive one at a time through that
            // event while the model call runs.
            var backupEntries = new List<CommunicationCenterBackupEntry>();

            using (var rcc = new CommunicationCenterRequestBackupEntriesHandler())
            {
                var model = Model;

                rcc.SelectedDatapath = model.SelectedDatapath.Path;
                rcc.ConsultantNumbers = model.ValidConsultantNumbers;
                // This flag is restored by LoadSettings and persisted by SaveSettings.
                rcc.RequestAllBackups = model.RequestAllBackups;
                
                // Reports with null args or a null entry are dropped, so the list holds only real
                // entries, in discovery order.
                EventHandler<CommunicationCenterBackupEntryEventArgs> addToListDelegate = (sender, args) =>
                {
                    if ((args != null) && (args.BackupEntry != null))
                    {
                        backupEntries.Add(args.BackupEntry);
                    }
                };

                rcc.Completed += this.OnBackupEntryInfoRequestCompleted;
                rcc.BackupEntryDiscovered += addToListDelegate;

                model.RequestBackupEntryInfo(rcc);
            }

            return backupEntries;
        }

        /// <summary>
        /// Runs on the queue thread right after RequestBackupEntryInfo, with the list that action
        /// stored in the shared local.
        /// </summary>
        private void EndRequestBackupEntryInfoHandler(List<CommunicationCenterBackupEntry> requestBackupEntries)
        {
            Model.UpdateEntries(requestBackupEntries,
                                CommunicationCenterDataManagementDialogModel.BackupEntryUpdateType.Complete);
        }

        private void OnBackupEntryInfoRequested(object sender, EventArgs e)
        {
            View.BeginRequestBackupEntryInfo();
            // Both actions share this local through their closures. The queue runs them in order
            // on one thread, so continueWith always sees the value set by task.
            List<CommunicationCenterBackupEntry> backupEntries = null;

            var task = new Action(() => { backupEntries = RequestBackupEntryInfo(); });
            var continueWith = new Action(() => { EndRequestBackupEntryInfoHandler(backupEntries); });

            StartOrEnqueue(task);
            StartOrEnqueue(continueWith);
        }

        private void OnBackupEntryInfoRequestCompleted(object sender, UnhandledExceptionEventArgs e)
        {
            var handler = sender as CommunicationCenterRequestBackupEntriesHandler;
            // Records whether the service reported no data. A sender of another type makes handler
            // null, which yields false.
            Model.NoAvailableDataReportedByCc = handler?.Status == BackgroundTaskStatus.NoData;

            Exception exception = null;

            if ((e != null) && (e.ExceptionObject != null))
            {
                exception = e.ExceptionObject as Exception;
            }

            View.EndRequestBackupEntryInfo(exception);
        }

        #endregion

        #region "BackupEntry State Request Handling (F5)"
        /// <summary>
        /// Requests the backup entry status.
        /// </summary>
        /// <returns>List of CommunicationCenterBackupEntry.</returns>
        /// <exception cref="Exception">If a exception is thrown in an asynchronous task</exception>
        private List<CommunicationCenterBackupEntry> RequestBackupEntryStatus()
        {
            // Uses the same collection scheme as RequestBackupEntryInfo, but no Completed handler
            // is attached and RequestAllBackups keeps its default of false. A state refresh
            // therefore gets no begin or end call on the view.
            var backupEntries = new List<CommunicationCenterBackupEntry>();
            using (var rcc = new CommunicationCenterRequestBackupEntriesHandler())
            {
                var model = Model;

                rcc.SelectedDatapath = model.SelectedDatapath.Path;
                rcc.ConsultantNumbers = model.ValidConsultantNumbers;
                
                EventHandler<CommunicationCenterBackupEntryEventArgs> addToListDelegate = (sender, args) =>
                {
                    if ((args != null) && (args.BackupEntry != null))
                    {
                        backupEntries.Add(args.BackupEntry);
                    }
                };
                
                rcc.BackupEntryDiscovered += addToListDelegate;

                model.RequestBackupEntryStatus(rcc);
            }
            return backupEntries;
        }

        private void EndRequestBackupEntryStatusHandler(List<CommunicationCenterBackupEntry> requestBackupEntries)
        {
            var model = Model;

            // Without a model the refresh ends with no update and no warning.
            if (model == null)
            {
                return;
            }

            model.UpdateEntries(requestBackupEntries,
                                CommunicationCenterDataManagementDialogModel.BackupEntryUpdateType.State);

            // Example: the previous refresh left one entry in Requested, this one leaves none, and
            // the option is on, so the warning is shown. On the next refresh the stored flag is
            // false, so the warning is not repeated.
            var containsAnyBackupEntriesInTransition = HasBackupEntriesInTransition(model);

            if (model.HasPreviousBackupEntriesInTransition
                && !containsAnyBackupEntriesInTransition
                && model.DisplayAdditionalMessagesForAntivirus)
            {
                // This runs on the queue thread, so the message box is marshalled to the view's
                // thread. RtlReading is used only when the view is right-to-left.
                View.InvokeIfRequired(() =>
                {
                    MessageBoxOptions options = (View.RightToLeft == RightToLeft.Yes) ? MessageBoxOptions.RtlReading
                                                    : default(MessageBoxOptions);
                    MessageBox.Show(View, Resources.AdditionalEndRequestBackupEntryConfirmationForAntivirus,
                                    Resources.ProductCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1, options);
                });
            }

            // Stored after the check, so the next refresh compares against this one's result.
            model.HasPreviousBackupEntriesInTransition = containsAnyBackupEntriesInTransition;
        }

        private void OnBackupEntryStatusRequested(object sender, EventArgs e)
        {
            List<CommunicationCenterBackupEntry> backupEntries = null;

            var task = new Action(() => { backupEntries = RequestBackupEntryStatus(); });
            var continueWith = new Action(() => { EndRequestBackupEntryStatusHandler(backupEntries); });

            StartOrEnqueue(task);
            StartOrEnqueue(continueWith);
        }
        #endregion

        #region "Productivity Request Handling (F11)"

        /// <summary>
        /// Requests the productivity infos.
        /// </summary>
        /// <returns>ProductivityCollection.</returns>
        /// <exception cref="Exception">If a exception is thrown in an asynchronous task</exception>
        private ProductivityCollection RequestProductivityInfos()
        {
            // Items are copied into a new collection before the using block ends, because disposal
            // sets the handler's Productivities to null. If the handler's collection is not a
            // ProductivityCollection, the result stays empty.
            var productivities = new ProductivityCollection();

            using (var rcc = new CommunicationCenterRequestProductivitiesHandler())
            {
                var model = Model;

                rcc.Completed += this.OnProductivityInfoRequestCompleted;
                rcc.SelectedDatapath = model.SelectedDatapath.Path;

                model.RequestProductivityInfo(rcc);

                var result = rcc.Productivities as ProductivityCollection;

                if (result != null)
                {
                    result.ForEach(productivities.Add);
                }
            }

            return productivities;
        }

        private void EndRequestProductivityInfo(ProductivityCollection productivities)
        {
            // Each productivity becomes a new backup entry that carries only the consultant
            // number, client number and client name. These entries are merged into the model with
            // the Productivity update type.
            var backupEntries =
                productivities.Select(p => new CommunicationCenterBackupEntry().SetProductivity(p.ConsultantNumber,
                                                                                                p.ClientNumber,
                                                                                                p.GetClientName())).
                    ToList();

            Model.UpdateEntries(backupEntries,
                                CommunicationCenterDataManagementDialogModel.BackupEntryUpdateType.Productivity);
        }

        private void OnProductivityInfoRequested(object sender, EventArgs e)
        {
            ProductivityCollection productivities = null;

            var task = new Action(() => { productivities = this.RequestProductivityInfos(); });
            var continueWith = new Action(() => { EndRequestProductivityInfo(productivities); });

            StartOrEnqueue(task);
            StartOrEnqueue(continueWith);
        }

        private void OnProductivityInfoRequestCompleted(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = (e != null) ? e.ExceptionObject as Exception : null;

            if (exception != null)
            {
                // Traces the reported exception, rather than passing it to the view as the other
                // requests do.
                Tracer.WarningException(TraceCategory, exception);
            }
        }
        #endregion

        #region "BackupEntry State reset Handling (F6)"
        /// <summary>
        /// Requests the backup entry status reset.
        /// </summary>
        /// <returns>List of CommunicationCenterBackupEntry.</returns>
        /// <exception cref="Exception">If a exception is thrown in an asynchronous task</exception>
        private List<CommunicationCenterBackupEntry> RequestBackupEntryStatusReset()
        {
            var backupEntries = new List<CommunicationCenterBackupEntry>();

            using (var rcc = new CommunicationCenterRequestBackupEntryDataHandler())
            {
                var model = Model;

                rcc.SelectedDatapath = model.SelectedDatapath.Path;
                rcc.RequestedBackups = model.SelectedBackupEntries.ToArray();
                rcc.SelectedDatapath = model.SelectedDatapath.Path;

                model.RequestBackupEntryStatusReset(rcc);

                // UpdatedBackups returns a copy and is read before disposal clears the handler's
                // list.
                backupEntries.AddRange(rcc.UpdatedBackups);
            }

            return backupEntries;
        }

        /// <summary>
        /// Reset results are applied with the State update type, as a status refresh is, but
        /// without the antivirus check.
        /// </summary>
        private void EndRequestBackupEntryStatusResetHandler(List<CommunicationCenterBackupEntry> requestBackupEntries)
        {
            Model.UpdateEntries(requestBackupEntries,
                                CommunicationCenterDataManagementDialogModel.BackupEntryUpdateType.State);
        }

        private void OnBackupEntryStatusResetRequested(object sender, EventArgs e)
        {
            List<CommunicationCenterBackupEntry> backupEntries = null;

            var task = new Action(() => { backupEntries = RequestBackupEntryStatusReset(); });
            var continueWith = new Action(() => { EndRequestBackupEntryStatusResetHandler(backupEntries); });

            StartOrEnqueue(task);
            StartOrEnqueue(continueWith);
        }
        #endregion

        #region "Constructor"

        /// <summary>
        /// The three services are injected. The settings manager is kept for later, and a fixed
        /// view identifier goes to the base work item.
        /// </summary>
        public CommunicationCenterDataManagementDialogWorkItem(
            [ServiceDependency] IWorkspaceManager workspaceManager,
            [ServiceDependency] ISmartPartManager smartPartManager,
            [ServiceDependency] ISettingsManager settingsManager) 
            : base(workspaceManager, smartPartManager, "Torderel.Pws.Lug.Dbm.CommunicationCenterDataManagementDialog")
        {
            this.settingsManager = settingsManager;
        }

        #endregion

        #region "SessionData Handling"
        private void LoadSettings(ISettingsManager settingsManager)
        {
            using (Tracer.TraceMethod(Level.Verbose, TraceCategory, this, settingsManager))
            {
                // Without a settings manager, nothing is loaded and the model keeps its defaults.
                if (settingsManager == null)
                {
                    return;
                }

                // Any failure while reading is traced as a warning, so a broken settings store
                // never stops the dialog from opening.
                try
                {
                    var settings = settingsManager.ReadSettings<DbmSettings>(SettingsContext, SettingsFileName,
                                                                              true, default(NotPresentBehavior));

                    if (settings != null)
                    {
                        Model.RequestAllBackups = settings.RequestAllBackups;
                    }

                    var gridSettings =
                        settingsManager.ReadSettings<GridSettings>(SettingsContext,
                                                                   "Torderel.Pws.Lug.Dbm.CommunicationCenterDialogBackupEntriesGrid",
                                                                   false, default(NotPresentBehavior));

                    // The grid layout is applied only when the view and its grid exist; otherwise
                    // the grid settings are ignored.
                    if ((gridSettings != null) && (View != null) && (View.BackupEntryGrid != null))
                    {
                        View.BackupEntryGrid.LoadSettings(View.BackupEntryGrid, gridSettings);
                    }
                }
                catch (Exception e)
                {
                    Tracer.WarningException(TraceCategory, e);
                }
            }
        }

        private void SaveSettings(ISettingsManager settingsManager)
        {
            using (Tracer.TraceMethod(Level.Verbose, TraceCategory, this, settingsManager))
            {
                if (settingsManager == null)
                {
                    return;
                }

                try
                {
                    // A null result falls back to fresh settings, so the current flag is still
                    // written when nothing was read.
                    var settings = settingsManager.ReadSettings<DbmSettings>(SettingsContext, SettingsFileName,
                                                                              false, default(NotPresentBehavior))
                                   ?? new DbmSettings();

                    if (settings != null)
                    {
                        settings.RequestAllBackups = Model.RequestAllBackups;

                        settingsManager.WriteSettings(SettingsContext, settings, SettingsFileName);
                    }

                    // The layout is taken from the grid itself, and a result that is not
                    // GridSettings is skipped.
                    var gridSettings =
                        View.BackupEntryGrid.SaveSettings(View.BackupEntryGrid) as GridSettings;

                    if (gridSettings != null)
                    {
                        gridSettings.IsDirty = true;

                        settingsManager.WriteSettings(SettingsContext, gridSettings,
                                                      "Torderel.Pws.Lug.Dbm.CommunicationCenterDialogBackupEntriesGrid");
                    }
                }
                catch (Exception e)
                {
                    // Errors are traced rather than thrown, so completing the dialog goes on even
                    // when saving fails.
                    Tracer.WarningException(TraceCategory, e);
                }
            }
        }

        private void OnView_Load(object sender, EventArgs e)
        {
            // Settings are applied on the first Load, once the view and its grid exist. The
            // handler then removes itself, so a later Load does not reapply them.
            LoadSettings(this.settingsManager);
            View.Load -= OnView_Load;
        }
        #endregion

        #region "StartOrEnqueue Handling" 

        /// <summary>
        /// Example: with an empty queue and a null token, the first call enqueues A, creates the
        /// token and starts a thread. A second call while A runs only enqueues B. The thread runs A
        /// and then B, finds the queue empty and runs onComplete, which clears the token, so the
        /// next call starts a new thread.
        /// </summary>
        private void StartOrEnqueue(Action action)
        {
            lock (syncRoot)
            {
                queuedActions.Enqueue(action);

                if (currentCancellationToken == null)
                {
                    currentCancellationToken = currentCancellationToken ?? new CancellationTokenSource();

                    Thread processingThread = new Thread(() =>
                                                         WorkActionQueue(queuedActions,
                                                                         currentCancellationToken.Token,
                                                                         () =>
                                                                         {
                                                                            lock (syncRoot)
                                                                            {
                                                                                var restart = !currentCancellationToken.IsCancellationRequested && !queuedActions.IsEmpty;
                                                                                currentCancellationToken.SafeDispose();
                                                                                currentCancellationToken = null;
                                                                                if (restart)
                                                                                {
                                                                                    StartOrEnqueue(null);
                                                                                }
                                                                            }
                                                                         }));
                    // The apartment state can only be set before Start; the worker runs as STA.
                    processingThread.SetApartmentState(ApartmentState.STA);
                    processingThread.Start();
                }
            }
        }

        /// <summary>
        /// Loops until the queue is empty or cancellation is requested, and skips failed dequeues
        /// and null actions. The finally block runs onComplete even when an action throws, so the
        /// token field is always reset.
        /// </summary>
        private static void WorkActionQueue(ConcurrentQueue<Action> queue, CancellationToken cancellationToken,
                                            Action onComplete)
        {
            try
            {
                while (!queue.IsEmpty && !cancellationToken.IsCancellationRequested)
                {
                    Action action;
                    
                    if (queue.TryDequeue(out action) && (action != null))
                    {
                        action();
                    }
                }
            }
            finally
            {
                onComplete();
            }
        }
        #endregion

        #region protected override Members

        /// <summary>
        /// The base is disposed first. Load is then detached in case it never fired, and the token
        /// source of a worker still draining the queue is cancelled and disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                View.Load -= OnView_Load;

                lock (syncRoot)
                {
                    var token = currentCancellationToken;

                    if (token != null)
                    {
                        token.Cancel();
                        token.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// With a model but no datapaths, a message naming the dialog title is shown and the work
        /// item terminates. A null model passes unchanged.
        /// </summary>
        protected override StandaloneUIWorkItem<CommunicationCenterDataManagementDialogModel, CommunicationCenterDataManagementDialog, CommunicationCenterDataManagementDialogParameters, CommunicationCenterDataManagementDialogResult> Validate()
        {
            var model = Model;

            if (model != null)
            {
                if ((model.AvailableDatapaths == null) || !model.AvailableDatapaths.Any())
                {
                    new MessageFactory(this).CreateMessage("Torderel.Pws.LugW32.Dbm.NoDatapaths").SetTitleParameters(Model.Title).Show(this);

                    return Terminate(null);
                }
            }

            return this;
        }

        /// <summary>
        /// An already set Result is returned without saving settings. Otherwise settings are saved
        /// however the dialog closed. Only the Ok action yields a result, holding the datapath path
        /// and a copied list of the selected entries; every other action returns null.
        /// </summary>
        protected override CommunicationCenterDataManagementDialogResult CompleteWithResult()
        {
            if (Result != null)
            {
                return Result;
            }

            var model = Model;

            SaveSettings(settingsManager);

            switch (model.ActionResult)
            {
                case CommunicationCenterDataManagementDialogModel.Action.Ok:
                    return new CommunicationCenterDataManagementDialogResult
                           {
                               SelectedDatapath = model.SelectedDatapath.Path,
                               SelectedBackupEntries = model.SelectedBackupEntries.ToList()
                           };
            }

            return null;
        }

        /// <summary>
        /// The view is checked before the base registration. Its five request events are then
        /// mapped to the handlers, and none of them is detached here.
        /// </summary>
        protected override void RegisterView(CommunicationCenterDataManagementDialog view)
        {
            Guard.ArgumentNotNull(view, "view");

            base.RegisterView(view);

            view.BackupDataRequested += OnBackupEntryDataRequested;
            view.BackupInfoRequested += OnBackupEntryInfoRequested;
            view.BackupStatusRequested += OnBackupEntryStatusRequested;
            view.ProductivityInfoRequested += OnProductivityInfoRequested;
            view.BackupStatusResetRequested += OnBackupEntryStatusResetRequested;
        }

        protected override void OnRunStarted()
        {
            // Subscribed before base.OnRunStarted, so the handler is in place before the base run
            // logic executes.
            View.Load += OnView_Load;

            base.OnRunStarted();
        }
        #endregion

        /// <summary>
        /// An entry in the Requested state counts as in transition. A null model or null entry list
        /// yields false.
        /// </summary>
        private static bool HasBackupEntriesInTransition(CommunicationCenterDataManagementDialogModel model)
        {
            return (model != null) && (model.BackupEntries != null) &&
                   model.BackupEntries.Any(p => p.State == CommunicationCenterBackupEntryState.Requested);
        }
    }
}
