/*
 * What differs between the communication-center dialog for the chancery (Kanzlei) and the one for clients:
 * the title, which of the reported backups are listed, the columns searched in, grouped by and hidden, and
 * the text of a group's header row ({0} is the group's value).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Pws.Lug.Bazi.UserInterface
{
    [CLSCompliant(false)]
    public abstract class CommunicationCenterDataManagementDialogBehaviorBase
    {
        public abstract string Title { get; }

        public virtual IEnumerable<string> SearchColumns => Enumerable.Empty<string>();

        public virtual string SearchPromptText => string.Empty;

        public virtual IEnumerable<string> GroupByColumns => Enumerable.Empty<string>();

        public virtual IEnumerable<string> InvisibleColumns => Enumerable.Empty<string>();

        public virtual string GroupingHeaderText => "{0}";

        public abstract IEnumerable<CommunicationCenterBackupEntry> Filter(IEnumerable<CommunicationCenterBackupEntry> backupEntries);
    }

    /// <summary>The chancery's backups (client 0), one consultant per group.</summary>
    [CLSCompliant(false)]
    public class TaxOfficeCommunicationCenterDataManagementDialogBehavior : CommunicationCenterDataManagementDialogBehaviorBase
    {
        public override string Title => "Kanzlei aus dem Rechenzentrum einspielen";

        public override IEnumerable<string> GroupByColumns => new[] { nameof(CommunicationCenterBackupEntry.ConsultantNumber) };

        public override IEnumerable<string> InvisibleColumns => new[] { nameof(CommunicationCenterBackupEntry.ClientNumber), nameof(CommunicationCenterBackupEntry.ClientName) };

        public override string GroupingHeaderText => "Berater {0}";

        public override IEnumerable<CommunicationCenterBackupEntry> Filter(IEnumerable<CommunicationCenterBackupEntry> backupEntries)
        {
            return backupEntries.Where(e => e.ClientNumber == 0);
        }
    }

    /// <summary>The clients' backups, searchable by client number and name, one client per group.</summary>
    [CLSCompliant(false)]
    public class ClientCommunicationCenterDataManagementDialogBehavior : CommunicationCenterDataManagementDialogBehaviorBase
    {
        public override string Title => "Mandanten aus dem Rechenzentrum einspielen";

        public override IEnumerable<string> SearchColumns => new[] { nameof(CommunicationCenterBackupEntry.ClientNumber), nameof(CommunicationCenterBackupEntry.ClientName) };

        public override string SearchPromptText => "Mandant suchen:";

        public override IEnumerable<string> GroupByColumns => new[] { nameof(CommunicationCenterBackupEntry.ClientNumber), nameof(CommunicationCenterBackupEntry.ClientName) };

        public override string GroupingHeaderText => "Mandant {0} {1}";

        public override IEnumerable<CommunicationCenterBackupEntry> Filter(IEnumerable<CommunicationCenterBackupEntry> backupEntries)
        {
            return backupEntries.Where(e => e.ClientNumber != 0);
        }
    }

    /// <summary>The designer's base of the communication-center dialog.</summary>
    [CLSCompliant(false)]
    public class CommunicationCenterDataManagementDialogBaseType : UserControlView<CommunicationCenterDataManagementDialogModel>
    {
    }
}
