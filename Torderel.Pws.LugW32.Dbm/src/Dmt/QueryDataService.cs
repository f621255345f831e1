/*
 * Connects the query business provider to the generic import data service. The package-walking
 * logic of the import runs unchanged but is backed by a provider that only records what it finds.
 */
using Torderel.DBMpro.Interface;

using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.WorkItemModel;
using Torderel.Framework.Diagnostics;

using Torderel.Pws.Basis.Dbm.Interface.Services.Contracts;
using Torderel.Pws.Basis.Dbm.Interface.DataSvc.BusinessProvider;

using Torderel.Pws.Lug.Bazi.Contracts;

using SysIO = System.IO;

namespace Torderel.Pws.Lug.Bazi.Dmt
{
    internal class QueryDataService : ImportDataService
    {
        protected override string Topic
        {
            get
            {
                return DbmConstants.DbmTopic;
            }
        }

        protected override IPackageBasedImportBusinessProvider CreateBusinessProvider()
        {
            // AddNew creates the provider inside this service's work item, so the provider reads
            // its parameters and publishes its QueryResult there.
            return this.WorkItem.Items.AddNew<QueryBusinessProvider>();
        }       
    }
}
