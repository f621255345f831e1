/*
 * Describes one backup held by the communication hub as a row for a selection list.
 * Browsable(false) hides raw members from property-descriptor based views such as a bound grid.
 * The visible read-only properties format those members under German column headers. Consultant,
 * client and client name are read from the Productivity object, which SetProductivity creates, so
 * that method must run before any of them is read or IsEqualTo is used.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Contracts;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// Information about an entry inside communication center.
    /// </summary>
    [CLSCompliant(false)]
    public class CommunicationCenterBackupEntry
    {
        #region Private

        /// <summary>
        /// Null until SetProductivity runs; ConsultantNumber, ClientNumber and ClientName
        /// dereference it.
        /// </summary>
        [Browsable(false)]
        internal Productivity Productivity { get; set; }

        #endregion

        #region Public

        /// <summary>
        /// Gets or sets the date time.
        /// </summary>
        [Browsable(false)]
        public DateTime BackupDateTime { get; set; }

        /// <summary>
        /// Gets or sets the OB5 code.
        /// </summary>
        [Browsable(false)]
        public string OB5Code { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [productivity already exist].
        /// </summary>
        [Browsable(false)]
        public bool ProductivityAlreadyExist { get; set; }
        
        /// <summary>
        /// Gets a value indicating whether [productivity already exist].
        /// </summary>
        [DisplayName("Lokal vorhanden")]
        public string ProductivityAlreadyExistText => ProductivityAlreadyExist ? "X" : string.Empty;
        
        /// <summary>
        /// Gets the consultant number.
        /// </summary>
        [DisplayName("Berater")]
        public int ConsultantNumber => Productivity.ConsultantNumber;
        
        /// <summary>
        /// Gets the client number.
        /// </summary>
        [DisplayName("Mandant")]
        public int ClientNumber => Productivity.ClientNumber;

        /// <summary>
        /// Gets the name of the client.
        /// </summary>
        [DisplayName("Name")]
        public string ClientName => Productivity.GetClientName();

        /// <summary>
        /// Gets or sets the number.
        /// </summary>
        [DisplayName("Lfd. Nummer")]
        public int Number { get; set; }

        /// <summary>
        /// Gets the backup date.
        /// </summary>
        [DisplayName("Sicherungsdatum")]
        public string BackupDate => BackupDateTime.ToString("d", CultureInfo.CurrentCulture);

        /// <summary>
        /// Gets the backup time.
        /// </summary>
        [DisplayName("Sicherungszeit")]
        public string BackupTime => this.BackupDateTime.ToString("t", CultureInfo.CurrentCulture);

        /// <summary>
        /// Gets a string of state.
        /// </summary>
        [DisplayName("Status")]
        public string StateString => CommunicationCenterBackupEntry.ConvertStateToString(this.State);

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        [Browsable(false)]
        public CommunicationCenterBackupEntryState State { get; set; }

        /// <summary>
        /// Gets or sets the name of the local file.
        /// </summary>
        [Browsable(false)]
        public string LocalFileName { get; set; }

        /// <summary>
        /// Gets or sets the program version.
        /// </summary>
        [Browsable(false)]
        public string ProgramVersion { get; set; }

        /// <summary>
        /// Sets the productivity information of the specified entry.
        /// </summary>
        /// <param name="consultantNumber">The consultant number.</param>
        /// <param name="clientNumber">The client number.</param>
        /// <param name="clientName">Name of the client.</param>
        /// <returns>The instance.</returns>
        public CommunicationCenterBackupEntry SetProductivity(int consultantNumber, int clientNumber, string clientName)
        {
            // Null and empty both become an empty name before it is handed to SetClientName.
            if (string.IsNullOrEmpty(clientName))
            {
                clientName = string.Empty;
            }

            // A new Productivity replaces any earlier one, and the value returned by SetClientName
            // is what gets stored.
            this.Productivity = new Productivity { ConsultantNumber = consultantNumber, ClientNumber = clientNumber }.SetClientName(clientName);

            // Returning the instance lets creation and SetProductivity be chained in one
            // expression.
            return this;
        }

        /// <summary>
        /// Sets the date time.
        /// </summary>
        /// <param name="years">The years.</param>
        /// <param name="months">The months.</param>
        /// <param name="days">The days.</param>
        /// <param name="hours">The hours.</param>
        /// <param name="minutes">The minutes.</param>
        /// <param name="seconds">The seconds.</param>
        public void SetBackupDateTime(int years, int months, int days, int hours, int minutes, int seconds)
        {
            // Year, month and day are clamped into 1–9999, 1–12 and 1–31, so a month of 0 becomes
            // 1 and a day of 40 becomes 31. Hours, minutes and seconds are passed through
            // unchanged.
            years = Math.Min(9999, Math.Max(1, years));
            months = Math.Min(12, Math.Max(1, months));
            days = Math.Min(31, Math.Max(1, days));

            try
            {
                this.BackupDateTime = new DateTime(years, months, days, hours, minutes, seconds);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Values the clamping cannot repair, such as day 31 in a 30-day month or an hour
                // of 24, throw inside the constructor and leave the date at DateTime.MinValue.
                this.BackupDateTime = DateTime.MinValue;
            }
        }

        /// <summary>
        /// Compares this instance to the specified instance.
        /// </summary>
        /// <param name="other">The other instance.</param>
        /// <param name="deepCheck">If set as true a compare of all properties will be done.</param>
        /// <returns>True if the instance is equal or false if not.</returns>
        public bool IsEqualTo(CommunicationCenterBackupEntry other, bool deepCheck)
        {
            if (other == null)
            {
                return false;
            }

            // Consultant and client numbers form the identity; a shallow check stops after them.
            if (this.ConsultantNumber != other.ConsultantNumber || this.ClientNumber != other.ClientNumber)
            {
                return false;
            }

            if (!deepCheck)
            {
                return true;
            }

            // The deep check adds only the running Number; dates, state and file name are not
            // compared.
            return this.Number == other.Number;
        }

        /// <summary>
        /// Converts the specified state into a readable string.
        /// </summary>
        /// <param name="state">The state.</param>
        /// <returns>The readable value.</returns>
        private static string ConvertStateToString(CommunicationCenterBackupEntryState state)
        {
            var value = string.Empty;

            switch (state)
            {
                case CommunicationCenterBackupEntryState.Received:
                    value = "Ist einspielbereit";
                    break;
                case CommunicationCenterBackupEntryState.Requested:
                    value = "Wird zurückübertragen";
                    break;
                case CommunicationCenterBackupEntryState.Backed:
                    // Backed yields an empty status text, while Received and Requested get
                    // readable texts.
                    break;
                default:
                    // Any other value throws. Because StateString calls this method, the exception
                    // surfaces when that column is read.
                    throw new ArgumentOutOfRangeException("state");
            }

            return value;
        }

        #endregion
    }
}
