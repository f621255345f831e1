/*
 * Plugs the export into the package-based export service. It supplies the program number and
 * component id to handle and the trace topic, and it creates the business provider that does the
 * actual work. Creation goes through the work item's item collection, so the provider receives
 * that work item and reads its parameters, progress and services from it.
 */
using System;
using System.Data.SqlClient;
using Torderel.Framework.Collections;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Basis.Dbm.Interface.Context;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.BusinessProvider;
using Torderel.Pws.Lug.Bazi.Dmt;
using Torderel.Pws.Lug.Bazi.Data;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    /// <summary>
    /// Provides access to the services of the export data service component.
    /// </summary>
    /// <remarks>This class extends the base class <see cref="PackageBasedExportDataSvc"/>, which handles the export contract.</remarks>
    [CLSCompliant(false)]
    public sealed class ExportDataService : PackageBasedExportDataSvc
    {
        /// <summary>
        /// Gets the programNumber that is handled.
        /// </summary>
        protected override string ProgramNr => Facade.GetProgramNumber();

        /// <summary>
        /// Gets the logical project id.
        /// </summary>
        protected override string ComponentId => Facade.GetComponentId();

        /// <summary>
        /// Gets the topic for all diagnostical purposes.
        /// </summary>
        protected override string Topic => "Torderel.Pws.LugW32.Dbm";

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportDataService"/> class.
        /// </summary>
        public ExportDataService()
        {
            // Only a verbose trace happens here; the hash code lets the creation and disposal
            // entries of one instance be paired.
            if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
            {
                Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Creating a new instance of ExportDataService #{0}", this.GetHashCode());
            }
        }

        /// <summary>
        /// Creates the business provider.
        /// </summary>
        protected override IPackageBasedExportBusinessProvider CreateBusinessProvider()
        {
            // AddNew builds the provider and registers it in the work item's items. The provider's
            // constructor reads the export parameters and the progress proxy from this work item's
            // state at that moment.
            return this.WorkItem.Items.AddNew<ExportBusinessProvider>();
        }

        protected override void Dispose(bool disposing)
        {
            if (Torderel.Framework.Diagnostics.Tracer.ShouldTrace(Torderel.Framework.Diagnostics.Level.Verbose, "Torderel.Pws.LugW32.Dbm"))
            {
                Torderel.Framework.Diagnostics.Tracer.Verbose("Torderel.Pws.LugW32.Dbm", "Disposing ExportDataService #{0}", this.GetHashCode());
            }

            // Like the constructor, this only traces before the base class disposes.
            base.Dispose(disposing);
        }
    }
}
