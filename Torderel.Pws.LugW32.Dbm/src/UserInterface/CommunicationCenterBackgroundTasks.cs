/*
 * Defines the request objects that the dialog work item hands to its model. Each carries inputs
 * such as the datapath, collects results while the model works, and reports its end through
 * Completed with a status and an optional exception. Backup entries arrive through an event one at
 * a time, while content updates and productivities build up in internal collections. Dispose drops
 * every subscriber and collection, so results must be read before the object is disposed.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    #region "BackgroundTasks"


    /// <summary>
    /// Defines the base contract for a background task.
    /// </summary>
    internal abstract class BackgroundTaskBase : DisposableBase, IBackgroundTask
    {
        /// <summary>
        /// Occurs, when the background task has ended it's work.
        /// </summary>
        public event EventHandler<UnhandledExceptionEventArgs> Completed;

        /// <summary>
        /// Gets the status of the background task when it has compeleted.
        /// </summary>
        public BackgroundTaskStatus Status { get; private set; }

        /// <summary>
        /// Status is set before raising, so Completed handlers can read it, as the work item does
        /// when it checks for NoData.
        /// </summary>
        public void Complete(BackgroundTaskStatus status)
        {
            this.Status = status;

            this.RaiseCompleted((Exception)null);
        }

        /// <summary>
        /// An exception always sets the Error status, whatever the outcome of the work so far.
        /// </summary>
        public void Complete(Exception exception)
        {
            this.Status = BackgroundTaskStatus.Error;

            this.RaiseCompleted(exception);
        }

        /// <summary>
        /// Raises the Completed event.
        /// </summary>
        /// <param name="exception">Any exception that has occurred during the background.</param>
        protected virtual void RaiseCompleted(Exception exception)
        {
            // isTerminating is false, and a normal completion passes a null exception.
            var eventArgs = new UnhandledExceptionEventArgs(exception, false);

            this.RaiseCompleted(eventArgs);
        }

        protected virtual void RaiseCompleted(UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // The local copy means that a handler removed on another thread between the check and
            // the call cannot cause a null invocation.
            var handler = this.Completed;

            if (handler != null)
            {
                handler(this, unhandledExceptionEventArgs);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // Clearing the subscribers releases references to listeners such as the work item.
                Completed = null;
            }
        }
    }

    #region "DatabaseBasesBackgroundTaskBase"

    /// <summary>
    /// Defines the base contract for a background task requiring access to the datapath.
    /// </summary>
    internal abstract class DatabaseBasesBackgroundTaskBase : BackgroundTaskBase, IDatabaseBasesBackgroundTask
    {
        /// <summary>
        /// Gets or sets the selected datapath.
        /// </summary>
        /// <value>The selected datapath.</value>
        public string SelectedDatapath { get; set; }
    }

    #endregion

    #region "CommunicationCenterRequestBackupEntriesHandler"
    /// <summary>
    /// Handles the background work for loading backup entries.
    /// </summary>
    internal class CommunicationCenterRequestBackupEntriesHandler : DatabaseBasesBackgroundTaskBase,
                                                                    IRequestBackupEntryInfoHandler
    {
        /// <summary>
        /// Adds a backup entry to the list.
        /// </summary>
        /// <param name="backupEntry">The backup entry.</param>
        public void AddBackupEntry(CommunicationCenterBackupEntry backupEntry)
        {
            // Entries are not stored here. A subscriber to BackupEntryDiscovered must collect
            // them, and with no subscriber they are lost.
            RaiseBackupEntryDiscovered(backupEntry);
        }

        /// <summary>
        /// Occurs, when a CommunicationCenterBackupEntry has been discovered.
        /// </summary>
        public event EventHandler<CommunicationCenterBackupEntryEventArgs> BackupEntryDiscovered;

        /// <summary>
        /// Raise an event for a new CommunicationCenterBackupEntry.
        /// </summary>
        /// <param name="backupEntry">The CommunicationCenterBackupEntry.</param>
        protected virtual void RaiseBackupEntryDiscovered(CommunicationCenterBackupEntry backupEntry)
        {
            var eventArgs = new CommunicationCenterBackupEntryEventArgs(backupEntry);

            RaiseBackupEntryDiscovered(eventArgs);
        }

        protected virtual void RaiseBackupEntryDiscovered(CommunicationCenterBackupEntryEventArgs eventArgs)
        {
            var handler = this.BackupEntryDiscovered;

            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                BackupEntryDiscovered = null;
            }
        }

        /// <summary>
        /// ConsultantNumbers and RequestAllBackups are inputs that the caller sets before the model
        /// call.
        /// </summary>
        public IList<int> ConsultantNumbers { get; set; }

        public bool RequestAllBackups { get; set; }
    }
    #endregion
    
    #region "RequestBackupEntryData"
    /// <summary>
    /// Represents the background task for reading the backups contents.
    /// </summary>
    internal class CommunicationCenterRequestBackupEntryDataHandler : DatabaseBasesBackgroundTaskBase,
                                                                       IRequestBackupEntryDataHandler
    {
        /// <summary>
        /// Collects the entries passed to AddUpdate. It is cleared and set to null on Dispose.
        /// </summary>
        private List<CommunicationCenterBackupEntry> _internalList;

        public CommunicationCenterRequestBackupEntryDataHandler()
        {
            this._internalList = new List<CommunicationCenterBackupEntry>();
        }

        public CommunicationCenterBackupEntry[] UpdatedBackups
        {
            get
            {
                // Returns a copy, so a caller's array stays intact after the list is cleared.
                return this._internalList.ToArray();
            }
        }

        public CommunicationCenterBackupEntry[] RequestedBackups { get; set; }

        public void AddUpdate(CommunicationCenterBackupEntry entry)
        {
            // Null entries are ignored, so UpdatedBackups never contains null.
            if (entry == null)
            {
                return;
            }

            this._internalList.Add(entry);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                this._internalList.Clear();
                this._internalList = null;
                this.RequestedBackups = null;
            }
        }
    }
    #endregion

    #region "RequestProductivity"

    /// <summary>
    /// Handles the background work for loading productivity information.
    /// </summary>
    internal class CommunicationCenterRequestProductivitiesHandler : DatabaseBasesBackgroundTaskBase,
                                                                      IRequestProductivityInfoHandler
    {
        public CommunicationCenterRequestProductivitiesHandler()
        {
            // Starts as an empty collection for the model to fill. Outside this class it is
            // reachable only through the interface.
            Productivities = new ProductivityCollection();
        }

        public IProductivityCollectionForNativeUsage Productivities { get; private set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                Productivities = null;
            }
        }
    }
    #endregion
    #endregion
}
