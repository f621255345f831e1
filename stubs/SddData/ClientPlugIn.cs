/*
 * Stand-in for the maker's data-service client plug-in ("Torderel.Sdd.Data.ClientPlugIn"): loaded at the
 * application's start; it registers the data-service client services in the work item that loads it.
 */
using Torderel.Framework.PlugInModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Sdd.Data.ClientInterfaces;

namespace Torderel.Sdd.Data
{
    public class ClientPlugIn : IPlugIn
    {
        private readonly WorkItem workItem;

        public ClientPlugIn(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public void Connect()
        {
            this.workItem.Services.Add<IRequestHelper>(new RequestHelper());
            this.workItem.Services.Add<IRequestHandler>(new RequestHandler());
        }

        public void Disconnect()
        {
        }
    }
}
