/*
 * Stand-in for the maker's work-order client (Torderel.Pws.LugPro.WOCI): an environment is the client's
 * connection to a work-order host (the remote work-order service, 014) that has a data path open; a work
 * order is started there with its serialised parameter and, run synchronously, gives its serialised result.
 * The host runs in this process (the work-order service built by the work item), so its process id is this
 * process's. An environment whose data path does not open, or that is closed, has no host any more.
 */
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.LugW32Pro.WorkOrderModel;
using Torderel.Pws.LugW32Pro.WorkOrderModel.Remote;

namespace Torderel.Pws.LugPro.WOCI
{
    public class Environment
    {
        internal const string NoHost = "HostProcessService Endpunkt nicht gefunden.";
        private readonly WorkItem workItem;

        public Environment(WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>The work-order host while the environment is open; null before and after.</summary>
        internal IRemoteWorkOrderService Host { get; private set; }

        public bool Open(string dataPath, ref string errorText)
        {
            var host = this.workItem.Items.AddNew<RemoteWorkOrderService>();
            host.Ping();
            if (!host.Open(dataPath, out var text))
            {
                errorText = text;
                return false;
            }

            this.Host = host;
            return true;
        }

        public bool Close(ref string errorText)
        {
            if (this.Host == null)
            {
                errorText = NoHost;
                return false;
            }

            var closed = this.Host.Close(out var text);
            errorText = text ?? errorText;
            this.Host = null;
            return closed;
        }

        public bool IsOpen()
        {
            return this.Host != null;
        }

        public int GetHostProcessId()
        {
            return this.Host?.GetProcessId() ?? 0;
        }
    }

    public class WorkOrder
    {
        private readonly Environment environment;

        public WorkOrder(Environment environment)
        {
            this.environment = environment;
        }

        /// <summary>
        /// Runs the work order with the id to its end; false, with the error text, when there is no host or the
        /// work order failed. A work order that asks the client a callback is not for this start.
        /// </summary>
        public bool StartExecSyncNoCallback<TIn, TOut>(int id, TIn paramIn, ref TOut paramOut, ref string errorText)
        {
            var host = this.environment.Host;
            if (host == null)
            {
                errorText = Environment.NoHost;
                return false;
            }

            host.PrepareStartWorkOrder();
            host.StartWorkOrderExecSync(new GenericCommand { Id = id, Parameter = WorkOrderParameter.Serialize(paramIn) });
            var result = host.GetWorkOrderResult();
            if (!result.Successful)
            {
                errorText = result.ErrorText;
                return false;
            }

            if (result.Parameter != null)
            {
                paramOut = WorkOrderParameter.Deserialize<TOut>(result.Parameter);
            }

            return true;
        }
    }
}
