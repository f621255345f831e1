/*
 * Collects what the communication hub data management dialog needs. This covers the component's
 * datapaths, an optional consultant number, an antivirus-message flag and five callbacks:
 * requesting backup entries, their data and status, resetting status, and checking existing
 * productivities. WithConfigDbValues reads the component's active database datapath from the
 * configuration database. It records that datapath both as the current datapath id and as an entry
 * in Datapaths. Each Set method guards its argument and stores the callback in its internal
 * property.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;
using Torderel.ConfigDB;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// Parameters to show the communication center data management dialog.
    /// </summary>
    [CLSCompliant(false)]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The class is in the scope of unit tests.")]
    public class CommunicationCenterDataManagementDialogParameters : ShowImportDialogParameters
    {
        /// <summary>
        /// Gets the datapaths.
        /// </summary>
        public DatapathCollection Datapaths { get; private set; }

        /// <summary>
        /// Gets or sets the currently selected datapath id.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA1044:PropertiesShouldNotBeWriteOnly", Justification = "Get is used in LugW32ConfigDbManager and Set is used in an integration test.")]
        internal string CurrentDataPathId { get; private set; }

        /// <summary>
        ///   Gets or sets the consultant number.
        /// </summary>
        public int? ConsultantNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [display additional messages for antivirus].
        /// </summary>
        public bool DisplayAdditionalMessagesForAntivirus { get; set; }
        
        /// <summary>
        /// Gets or sets the callback method that requests backup entries from the Communication Center.
        /// </summary>
        internal RequestBackupEntryInfo RequestBackupEntryInfoCallback { get; set; }

        /// <summary>
        /// Gets or sets the callback method that requests backup entries from the Communication Center.
        /// </summary>
        internal RequestBackupEntryData RequestBackupEntryDataCallback { get; set; }

        /// <summary>
        /// Gets or sets the callback method that will request backup entry status.
        /// </summary>
        internal RequestBackupEntryStatus RequestBackupEntryStatusCallback { get; set; }

        /// <summary>
        /// Gets or sets the callback method that will request backup entry status.
        /// </summary>
        internal RequestBackupEntryStatusReset RequestBackupEntryStatusResetCallback { get; set; }

        /// <summary>
        /// Gets or sets the callback method that will check existing productivities.
        /// </summary>
        internal RequestProductivityInfo RequestExistingProductivitiesCallback { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CommunicationCenterDataManagementDialogParameters"/> class.
        /// </summary>
        public CommunicationCenterDataManagementDialogParameters()
        {
            // Datapaths starts empty and is filled only by WithConfigDbValues; the setter is
            // private, so the collection instance never changes.
            this.Datapaths = new DatapathCollection();
        }

        /// <summary>
        /// Initializes the instance with config db values.
        /// </summary>
        /// <returns>The updated instance.</returns>
        public CommunicationCenterDataManagementDialogParameters WithConfigDbValues()
        {
            // The configuration manager is obtained from the shell's services inside the delegate,
            // and the using block disposes the shell after Run returns.
            using (var session = new DflApplicationShell(s =>
            {
                var manager = s.Service<IConfigDBManager>();
                this.WithConfigDbValues(manager);
            }))
            {
                session.Run();
            }

            // Returning the instance allows construction and loading to be chained in one
            // expression.
            return this;
        }

        /// <summary>
        /// Initializes the instance with config db values.
        /// </summary>
        /// <param name="configDbManager">Config db manager.</param>
        [CLSCompliant(false)]
        protected void WithConfigDbValues(IConfigDBManager configDbManager)
        {
            Guard.ArgumentNotNull(configDbManager, "configDbManager");

            var configDB = configDbManager.ConfigDB;
            Guard.MemberNotNull(configDB, "configDbManager.ConfigDB");

            // The component is looked up by the id from Facade.GetComponentId, the same id quoted
            // in both error messages.
            var component = configDB.GetComponent(Facade.GetComponentId());

            if (component == null)
            {
                throw new InvalidOperationException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture, 
                        "Es konnten keine Komponenteninformationen aus der ConfigDB für die Komponente \"{0}\" gelesen werden.", 
                        Facade.GetComponentId()));
            }       

            // Only the data category with this fixed id is read; other datapaths of the component
            // are never added.
            const string DatapathId = "Database";

            // Each lookup that returns null ends in an exception, so reaching the end means
            // component, category and active directory all exist.
            var dataCategory = component.GetDataCategory(DatapathId);
            if (dataCategory == null)
            {
                throw new InvalidOperationException(
                    string.Format(
                        System.Globalization.CultureInfo.CurrentCulture, 
                        "Es konnten keine Registrierungsinformationen für den Datenpfad \"{0}\" der Komponente \"{1}\" aus der ConfigDB bezogen werden.", 
                        DatapathId, 
                        Facade.GetComponentId()));
            }

            // A category without an active directory throws NotImplementedException, unlike the
            // two lookups above, which throw InvalidOperationException.
            var activeDataDirectory = dataCategory.GetActiveDirectory();
            if (activeDataDirectory == null)
            {
                throw new NotImplementedException("Die Komponente besitzt kein aktiven Datenpfad.");
            }

            // Each call adds one more entry to Datapaths and overwrites CurrentDataPathId with the
            // latest id; this is the only place that sets that id.
            this.CurrentDataPathId = activeDataDirectory.Id;
            this.Datapaths.Add(activeDataDirectory);
        }

        /// <summary>
        /// Sets the request backup entry info callback.
        /// </summary>
        /// <param name="requestBackupEntries">The request backup entries.</param>
        public void SetRequestBackupEntryInfoCallback(RequestBackupEntryInfo requestBackupEntries)
        {
            // Each setter replaces any earlier callback. Code within the assembly can also set the
            // internal properties directly, bypassing the guard.
            Guard.ArgumentNotNull(requestBackupEntries, "requestBackupEntries");

            this.RequestBackupEntryInfoCallback = requestBackupEntries;
        }

        /// <summary>
        /// Sets the request backup entry data callback.
        /// </summary>
        /// <param name="requestBackupEntryData">The request backup entry data.</param>
        public void SetRequestBackupEntryDataCallback(RequestBackupEntryData requestBackupEntryData)
        {
            Guard.ArgumentNotNull(requestBackupEntryData, "requestBackupEntryData");

            this.RequestBackupEntryDataCallback = requestBackupEntryData;
        }

        /// <summary>
        /// Sets the request backup entry callback that will check local avaiable data.
        /// </summary>
        /// <param name="requestBackupEntryStatus">The request backup entry status.</param>
        public void SetRequestBackupEntryStatusCallback(RequestBackupEntryStatus requestBackupEntryStatus)
        {
            Guard.ArgumentNotNull(requestBackupEntryStatus, "requestBackupEntryStatus");

            this.RequestBackupEntryStatusCallback = requestBackupEntryStatus;
        }

        /// <summary>
        /// Sets the request backup entry delete callback.
        /// </summary>
        /// <param name="requestCallback">The request callback.</param>
        public void SetRequestBackupEntryDeleteCallback(RequestBackupEntryStatusReset requestCallback)
        {
            // This setter stores into RequestBackupEntryStatusResetCallback, the only
            // reset-related callback of this class.
            Guard.ArgumentNotNull(requestCallback, "requestCallback");

            this.RequestBackupEntryStatusResetCallback = requestCallback;
        }

        /// <summary>
        /// Sets the request check functionality of existing productivities.
        /// </summary>
        /// <param name="requestProductivities">The request productivities.</param>
        public void SetRequestProductivityInfoCallback(RequestProductivityInfo requestProductivities)
        {
            // Stored in RequestExistingProductivitiesCallback after the guard.
            Guard.ArgumentNotNull(requestProductivities, "requestProductivities");            

            this.RequestExistingProductivitiesCallback = requestProductivities;
        }
    }
}
