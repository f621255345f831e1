/*
 * Plugs this module into the package-based import service: it supplies the component id, program
 * number and tracing topic, creates the ImportBusinessProvider inside the service's work item, and
 * decides which productivities the service accepts.
 */
namespace Torderel.Pws.Lug.Bazi.Dmt
{
    using System;
    using Torderel.Framework.Diagnostics;
    using Torderel.Framework.ServiceBus.Contracts;
    using Torderel.Pws.Basis.Dbm.Interface.DataSvc;
    using Torderel.Pws.Basis.Dbm.Interface.DataSvc.BusinessProvider;

    [CLSCompliant(false)]
    public class ImportDataService : PackageBasedImportDataSvc
    {
        protected override string ComponentId => Facade.GetComponentId();

        protected override string ProgramNr => Facade.GetProgramNumber();

        protected override string Topic => "Torderel.Pws.LugW32.Dbm";

        /// <summary>
        /// AddNew creates the provider and registers it in the work item's item collection, so it
        /// belongs to this work item.
        /// </summary>
        protected override IPackageBasedImportBusinessProvider CreateBusinessProvider()
        {
            return this.WorkItem.Items.AddNew<ImportBusinessProvider>();
        }

        /// <summary>
        /// A null productivity is refused directly; otherwise compatibility is decided from its
        /// CompId and ProgramNumber alone.
        /// </summary>
        protected override bool IsCompatible(Productivity productivity)
        {
            // Zur Sicherheit noch prüfen, ob eine ordentliche Produktivität überhaupt übergeben wurde.
            if (productivity == null)
            {
                return false;
            }

            var compIdToCheck = productivity.CompId;
            var programmNumberToCheck = productivity.ProgramNumber;
            return Facade.IsCompatibleWith(compIdToCheck, programmNumberToCheck);
        }
    }
}
