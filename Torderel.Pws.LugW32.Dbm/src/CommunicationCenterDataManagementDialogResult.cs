using System;
using System.Collections.Generic;


namespace Torderel.Pws.Lug.Bazi
{
    /// <summary>
    /// The result of a backup entry selection dialog.
    /// </summary>
    public class CommunicationCenterDataManagementDialogResult
    {
        /// <summary>
        /// Gets or sets the selected datapath.
        /// </summary>
        public string SelectedDatapath { get; set; }

        /// <summary>
        /// Gets or sets the selected backup entries.
        /// </summary>
        [CLSCompliant(false)]
        public IEnumerable<CommunicationCenterBackupEntry> SelectedBackupEntries { get; set; }
    }
}
