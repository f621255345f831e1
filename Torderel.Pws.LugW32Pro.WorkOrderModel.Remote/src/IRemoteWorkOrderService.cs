/*
 * The contracts that RemoteWorkOrderService serves to its client: IWorkOrderHandler runs one work
 * order at a time with progress, cancel and the callback channel; IWorkOrderHandlerMultiSync adds the
 * start that returns only when the work order has ended; IRemoteWorkOrderService is the contract the
 * service is registered under.
 */
namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    public interface IWorkOrderHandler
    {
        void Ping();

        int GetProcessId();

        bool Open(string strDataPath, out string strErrorText);

        bool Close(out string strErrorText);

        void PrepareStartWorkOrder();

        void StartWorkOrder(GenericCommand command);

        void CancelWorkOrder();

        GenericResult GetWorkOrderResult();

        WorkOrderInformation GetWorkOrderInformation();

        GenericCommand GetCallbackCommand();

        void SetCallbackResult(GenericResult callbackResult);
    }

    public interface IWorkOrderHandlerMultiSync : IWorkOrderHandler
    {
        void StartWorkOrderExecSync(GenericCommand command);
    }

    public interface IRemoteWorkOrderService : IWorkOrderHandlerMultiSync
    {
    }
}
