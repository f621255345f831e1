/*
 * Holds the state of a dialog that lists backup entries for a set of data paths and consultant
 * numbers, and passes backup requests on to callbacks it is given. UpdateWith must run first: it
 * fills the paths, picks the current one, stores the consultant number, copies the five callbacks
 * and creates the behavior object. Title and UpdateEntries read that behavior, so calling them
 * earlier throws on a null reference. Each Request method passes its handler to one stored
 * callback. UpdateEntries merges incoming entries into BackupEntries in place and raises a single
 * change notification.
 */
using System.Collections.Generic;
using System.Linq;
using Torderel.ConfigDB;
using Torderel.Framework.Diagnostics;


namespace Torderel.Pws.Lug.Bazi.UserInterface
{
	using System;


	/// <summary>
	/// Model class for the 'Datenverwaltung im Datencenter' dialog.
	/// </summary>
	[CLSCompliant(false)]
	public class CommunicationCenterDataManagementDialogModel : ModelBase<CommunicationCenterDataManagementDialogParameters>
	{

		#region Enums

		/// <summary>
		/// Defines the backup entry properties that can be changed while the right side <br />
		/// of the dialog is shown.
		/// </summary>
		public enum BackupEntryUpdateType
		{
			/// <summary>
			/// Defines that the state should be changed.
			/// </summary>
			State,

			/// <summary>
			/// Defines that the productivity client need to be refreshed.
			/// </summary>
			Productivity,

			/// <summary>
			/// Defines that backup entry data need to be updated.
			/// </summary>
			Complete,
		}

		#endregion Enums



		#region Fields

		/// <summary>
		/// Assigned only in UpdateWith, as one of two behaviors chosen by productivity type; it
		/// supplies the title and the filter for new entries.
		/// </summary>
		private CommunicationCenterDataManagementDialogBehaviorBase dialogBehavior;

		/// <summary>
		/// Items may be null or zero; ValidConsultantNumbers drops both.
		/// </summary>
		private Nullable<int>[] consultantNumbers;
		private DatapathCollection availableDatapaths;
		private IConfigAvailableDirectory selectedDatapath;

		/// <summary>
		/// Starts as the List made by the constructor; UpdateEntries can append only while the
		/// value is an ICollection.
		/// </summary>
		private IEnumerable<CommunicationCenterBackupEntry> backupEntries;
		private bool noAvailableDataReportedByCc;
		private IEnumerable<CommunicationCenterBackupEntry> selectedBackupEntries;

		private bool requestAllBackups;

		#endregion Fields



		#region Construction

		/// <summary />
		public CommunicationCenterDataManagementDialogModel()
		{
			// Until a value is assigned, RawConsultantNumbers and ValidConsultantNumbers throw,
			// because LINQ rejects a null source.
			this.ConsultantNumbers = null;
			this.BackupEntries = new List<CommunicationCenterBackupEntry>();
			this.AvailableDatapaths = new DatapathCollection();
		}
		#endregion Construction


		#region Properties

		public string Title
		{
			get { return this.dialogBehavior.Title; }
		}

		public Nullable<int>[] ConsultantNumbers
		{
			get
			{
				return this.consultantNumbers;
			}

			set
			{
				this.SetProperty(
					o =>
					{
						var newValue = o;
						this.consultantNumbers = newValue;
					},
					() => this.ConsultantNumbers,

					value);
			}
		}


		public string RawConsultantNumbers
		{
			get
			{
				// Joins every item, null ones included, so a null item leaves an empty slot
				// between two commas.
				return string.Join(",", this.ConsultantNumbers.Select(s => s.ToString()));
			}

			set
			{
				this.ConsultantNumbers = value.ToIntArray();
			}
		}

		public int[] ValidConsultantNumbers
		{
			// For example, { 1234, null, 0, 5 } yields { 1234, 5 }.
			get { return this.ConsultantNumbers.Where(p => p != null && p != 0).Select(s => s.Value).ToArray(); }
		}

		public bool DisplayAdditionalMessagesForAntivirus { get; set; }

		public CommunicationCenterDataManagementDialogBehaviorBase DialogBehavior
		{
			get { return this.dialogBehavior; }
		}

		public DatapathCollection AvailableDatapaths
		{
			get { return this.availableDatapaths; }
			set
			{
				this.SetProperty(
					o =>
					{
						var newValue = o;
						this.availableDatapaths = newValue;
					},
					() => this.AvailableDatapaths,


					value);
			}
		}

		public IConfigAvailableDirectory SelectedDatapath
		{
			get
			{
				// With nothing selected, the first available path is picked and cached here
				// without a change notification. This also covers UpdateWith storing null when no
				// path id matches.
				return this.selectedDatapath ??
				       (this.selectedDatapath = this.AvailableDatapaths.FirstOrDefault());
			}

			set
			{
				this.SetProperty(
					o =>
					{
						var newValue = o;
						this.selectedDatapath = newValue;
					},
					() => this.SelectedDatapath,

					value);
			}
		}


		public IEnumerable<CommunicationCenterBackupEntry> BackupEntries
		{
			get
			{
				return this.backupEntries;
			}

			set
			{
				this.SetProperty(
					o =>
					{
						var newValue = o;
						this.backupEntries = newValue;
					},
					() => this.BackupEntries,

					value);
			}
		}


		public bool NoAvailableDataReportedByCc
		{
			get
			{
				return this.noAvailableDataReportedByCc;
			}

			set
			{
				this.SetProperty(
					o =>
					{
						var newValue = o;
						this.noAvailableDataReportedByCc = newValue;
					},
					() => this.NoAvailableDataReportedByCc,

					value);
			}
		}

		public IEnumerable<CommunicationCenterBackupEntry> SelectedBackupEntries
		{
			get
			{
				return this.selectedBackupEntries;
			}

			set
			{
				this.SetProperty(
					o =>
					{
						var newValue = o;
						this.selectedBackupEntries = newValue;
					},
					() => this.SelectedBackupEntries,

					value);
			}
		}

		public bool HasPreviousBackupEntriesInTransition { get; set; }

		public bool RequestAllBackups
		{
		    get
		    {
		        return this.requestAllBackups;
		    }
		    set
		    {
		        this.SetProperty(
		            o =>
		            {
		                var newValue = o;
		                this.requestAllBackups = newValue;
		            },
		            () => this.RequestAllBackups,
		            value);
		    }
		}

        /// <summary>
        /// Has no field of its own; it is always the negation of RequestAllBackups.
        /// </summary>
        public bool RequestLastBackups
		{
		    get
		    {
		        return !this.requestAllBackups;
		    }
		    set
		    {
		        bool originalValue = this.RequestLastBackups;
		        // Acts only on a real change; setting RequestAllBackups raises that property's
		        // notification, then this one is raised with the old and new value.
		        if (value != originalValue)
		        {
		            RequestAllBackups = !value;
		            this.RaisePropertyChanged(() => RequestLastBackups, originalValue, !originalValue);
		        }
		    }
		}

		/// <summary>
		/// The callbacks are private and assigned only in UpdateWith, so the Request methods below
		/// work only after that call.
		/// </summary>
		RequestBackupEntryInfo RequestBackupEntryInfoCallback
		{
			get;
			set;
		}

		RequestBackupEntryData RequestBackupEntryDataCallback
		{
			get;
			set;
		}

		RequestBackupEntryStatus RequestBackupEntryStatusCallback
		{
			get;
			set;
		}

		RequestProductivityInfo RequestProductivityInfoCallback
		{
			get;
			set;
		}

		RequestBackupEntryStatusReset RequestBackupEntryStatusResetCallback
		{
			get;
			set;
		}

		#endregion




		#region Methods

		public void RequestBackupEntryData( IRequestBackupEntryDataHandler requestBackupEntryDataHandler )
		{
			// Each Request method reads its callback into a local, checks it with Guard, then
			// calls it with the caller's handler.
			var callback = RequestBackupEntryDataCallback;
			Guard.MemberNotNull( callback, "RequestBackupEntryDataCallback" );
			callback( requestBackupEntryDataHandler );
		}

		public void RequestBackupEntryInfo( IRequestBackupEntryInfoHandler requestBackupEntryInfoHandler )
		{
			var callback = RequestBackupEntryInfoCallback;
			Guard.MemberNotNull( callback, "RequestBackupEntryInfoCallback" );

			callback( requestBackupEntryInfoHandler );
		}

		public void RequestBackupEntryStatus( IRequestBackupEntryInfoHandler requestBackupEntryInfoHandler )
		{
			var callback = this.RequestBackupEntryStatusCallback;
			Guard.MemberNotNull( callback, "RequestBackupEntryStatusCallback" );
			callback( requestBackupEntryInfoHandler );
		}

		public void RequestBackupEntryStatusReset( IRequestBackupEntryDataHandler requestHandler )
		{
			var callback = RequestBackupEntryStatusResetCallback;
			Guard.MemberNotNull( callback, "RequestBackupEntryStatusResetCallback" );

			callback( requestHandler );
		}

		public void RequestProductivityInfo( IRequestProductivityInfoHandler requestProductivityInfoHandler )
		{
			var callback = RequestProductivityInfoCallback;
			Guard.MemberNotNull( callback, "requestProductivityInfoHandler" );

			callback( requestProductivityInfoHandler );
		}

		/// <summary>
		/// Does nothing for a null or empty list, and skips null items. State and Complete match
		/// entries with IsEqualTo; unmatched ones are collected and appended after the loop.
		/// </summary>
		public void UpdateEntries( List<CommunicationCenterBackupEntry> entries, BackupEntryUpdateType updateType )
		{
			if( entries == null || entries.Any() == false )
				return;

			var changed = false;
			var additionalBackupEntries = new List<CommunicationCenterBackupEntry>();

			foreach( var outerEntry in entries )
			{
				if( outerEntry == null )
					continue;

				switch( updateType )
				{
					case BackupEntryUpdateType.State:

						// Copies only the state, and counts as a change only when the value
						// differs; an entry already in that state leaves changed false.
						var stateEntry = this.backupEntries.FirstOrDefault( b => outerEntry.IsEqualTo( b, true ) );


						if( stateEntry != null )
						{
							if( stateEntry.State != outerEntry.State )
							{
								stateEntry.State = outerEntry.State;
								changed = true;
							}
						}
						else

							additionalBackupEntries.Add( outerEntry );

						break;

					case BackupEntryUpdateType.Complete:
						// Any match counts as a change, even if no value differs. The consultant
						// number, client number and name are copied through SetProductivity, and
						// only when the client name differs ordinally.
						var entry = this.backupEntries.FirstOrDefault( b => outerEntry.IsEqualTo( b, true ) );
						if( entry != null )
						{
							//take over entry properties
							if( entry.BackupDateTime != outerEntry.BackupDateTime )
								entry.BackupDateTime = outerEntry.BackupDateTime;
							if( String.CompareOrdinal( entry.ClientName, outerEntry.ClientName ) != 0 )
								entry.SetProductivity( outerEntry.ConsultantNumber, outerEntry.ClientNumber, outerEntry.ClientName );
							entry.ProgramVersion = outerEntry.ProgramVersion;
							changed = true;
						}
						else

							additionalBackupEntries.Add( outerEntry );


						break;

					case BackupEntryUpdateType.Productivity:

						// Matches on client number alone and flags every listed entry of that
						// client. An incoming entry with no match is never added in this case.
						var productivityBackupEntries = this.backupEntries.Where( b => outerEntry.ClientNumber == b.ClientNumber ).ToArray();

						foreach( var productivityBackupEntry in productivityBackupEntries )
						{
							productivityBackupEntry.ProductivityAlreadyExist = true;
							changed = true;
						}

						break;

					default:
						throw new ArgumentOutOfRangeException( "updateType" );
				}
			}

			// Additions need a mutable collection. If the list is not one, the method returns
			// here, and the notification below is skipped even for in-place changes made above.
			var collection = this.backupEntries as ICollection<CommunicationCenterBackupEntry>;
			if( collection == null )
				return;

			// The behavior decides which unmatched entries are added; an empty result adds nothing
			// and leaves changed as it was.
			var filteredBackupEntries = this.dialogBehavior.Filter( additionalBackupEntries ).ToArray();
			if( filteredBackupEntries.Any() )
			{
				filteredBackupEntries.ForEach( collection.Add );
				changed = true;
			}

			if( changed )
				this.RaisePropertyChanged( () => this.BackupEntries, this.BackupEntries, this.BackupEntries );




		}


		public override ModelBase<CommunicationCenterDataManagementDialogParameters> UpdateWith( CommunicationCenterDataManagementDialogParameters parameters )
		{
			Guard.ArgumentNotNull( parameters, "parameters" );

			// Appends to the existing paths, so a second call adds the new paths after the earlier
			// ones.
			this.AvailableDatapaths.AddRange( parameters.Datapaths );

			// Ordinal match on the id; with no match this stores null, and the SelectedDatapath
			// getter then falls back to the first path.
			this.SelectedDatapath = this.AvailableDatapaths.FirstOrDefault( dp => string.CompareOrdinal( dp.Id, parameters.CurrentDataPathId ) == 0 );
			// Replaces any earlier numbers with a single-item array, which may hold null.
			this.ConsultantNumbers = new Nullable<int>[] { parameters.ConsultantNumber };

			this.DisplayAdditionalMessagesForAntivirus = parameters.DisplayAdditionalMessagesForAntivirus;
			this.RequestBackupEntryDataCallback = parameters.RequestBackupEntryDataCallback;
			this.RequestBackupEntryInfoCallback = parameters.RequestBackupEntryInfoCallback;
			this.RequestBackupEntryStatusCallback = parameters.RequestBackupEntryStatusCallback;
			this.RequestProductivityInfoCallback = parameters.RequestExistingProductivitiesCallback;
			this.RequestBackupEntryStatusResetCallback = parameters.RequestBackupEntryStatusResetCallback;

			//switch dialog behavior
			switch( parameters.ProductivityType )
			{
				// The behavior is chosen last, so an unknown type throws only after the paths,
				// numbers and callbacks have already been applied.
				case ProductivityType.TaxOffice:
					this.dialogBehavior = new TaxOfficeCommunicationCenterDataManagementDialogBehavior();
					break;

				case ProductivityType.Client:
					this.dialogBehavior = new ClientCommunicationCenterDataManagementDialogBehavior();
					break;

				default:
					throw new ArgumentOutOfRangeException( "parameters" );
			}

			return this;
		}
		#endregion Methods

	}
}
