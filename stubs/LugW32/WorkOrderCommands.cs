/*
 * Host commands for the remote work-order service (014): the client's part of each call. The host
 * builds the service as the remote-service host does (its service dependencies from the root work
 * item) and keeps it for the run; a work order is named by its NilsWorkOrderIds name or id.
 */
using System;
using System.Linq;
using Torderel.Framework.RemoteServices;
using Torderel.Pws.Lug.Cnet;
using Torderel.Pws.LugPro.Vorgangsparameter;
using Torderel.Pws.LugW32Pro.WorkOrderModel;
using Torderel.Pws.LugW32Pro.WorkOrderModel.Remote;

namespace LugW32
{
    internal static partial class Program
    {
        private static IRemoteWorkOrderService workOrderService;

        private static IRemoteWorkOrderService WorkOrderService =>
            workOrderService ?? (workOrderService = DflApplication.GlobalRootWorkItem.Items.AddNew<RemoteWorkOrderService>());

        [Command("wo-open", "<data path> - pings the work-order service and opens the data path")]
        private static void WorkOrderOpen(string[] args)
        {
            WorkOrderService.Ping();
            var opened = WorkOrderService.Open(args[0], out var errorText);
            Console.WriteLine("work-order service, process " + WorkOrderService.GetProcessId() + ": opened " + opened + " " + errorText);
        }

        [Command("wo-start", "<work order name or id> [sync|async] [parameter] [callback answer] - starts a work order")]
        private static void WorkOrderStart(string[] args)
        {
            var command = new GenericCommand
            {
                Id = int.TryParse(args[0], out var id) ? id : NilsWorkOrderIds.ConvertNilsWorkOrderNameToId(args[0]),
                Parameter = args.Length > 2 ? args[2] : null
            };
            WorkOrderService.PrepareStartWorkOrder();
            if (args.Length > 1 && args[1].Equals("sync", StringComparison.OrdinalIgnoreCase))
            {
                // The sync start returns when the work order has ended: the client answers its callback from a second thread.
                var answering = new System.Threading.Thread(() =>
                {
                    WaitWhile(() => WorkOrderService.GetWorkOrderInformation().State == WorkOrderState.PREPARE_START);
                    WorkOrderCallback(args.Skip(3).ToArray());
                });
                answering.Start();
                WorkOrderService.StartWorkOrderExecSync(command);
                answering.Join();
            }
            else
            {
                WorkOrderService.StartWorkOrder(command);
            }

            Console.WriteLine("work order " + command.Id + " started");
        }

        [Command("wo-info", "- prints the state and progress of the work order")]
        private static void WorkOrderInfo(string[] args)
        {
            var information = WorkOrderService.GetWorkOrderInformation();
            Console.WriteLine("state " + information.State + ", " + information.MainProgress + "% " + information.MainProgressMessage
                              + ", " + information.SubProgress + "% " + information.SubProgressMessage);
        }

        [Command("wo-result", "- prints the result of the last work order")]
        private static void WorkOrderResult(string[] args)
        {
            // The client polls the progress until the work order has ended (an abort request too), then reads the result.
            WaitWhile(() => new[] { WorkOrderState.EXEC_STARTED, WorkOrderState.ABORT_REQUEST }.Contains(WorkOrderService.GetWorkOrderInformation().State)
                             && WorkOrderService.GetWorkOrderResult() == null);
            var result = WorkOrderService.GetWorkOrderResult();
            Console.WriteLine(result == null ? "no result" : "result " + result.Id + ": successful " + result.Successful + ", parameter " + result.Parameter + ", error " + result.ErrorText);
        }

        [Command("wo-cancel", "- asks the running work order to stop")]
        private static void WorkOrderCancel(string[] args)
        {
            WorkOrderService.CancelWorkOrder();
            Console.WriteLine("cancel requested");
        }

        [Command("wo-callback", "[answer] - prints the callback the work order waits for and answers it")]
        private static void WorkOrderCallback(string[] args)
        {
            GenericCommand command = null;
            WaitWhile(() => (command = WorkOrderService.GetCallbackCommand()) == null
                             && WorkOrderService.GetWorkOrderInformation().State == WorkOrderState.EXEC_STARTED);
            if (command == null)
            {
                Console.WriteLine("no callback");
                return;
            }

            Console.WriteLine("callback " + NilsWorkOrderIds.GetNilsWorkOrderName(command.Id) + ": " + command.Parameter);
            WorkOrderService.SetCallbackResult(new GenericResult { Id = command.Id, Successful = true, Parameter = args.FirstOrDefault() });
        }

        /// <summary>Polls as the client does while a work order runs, 10 seconds at most.</summary>
        private static void WaitWhile(Func<bool> condition)
        {
            for (var i = 0; i < 100 && condition(); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
        }

        [Command("wo-close", "- closes the work-order service's data path")]
        private static void WorkOrderClose(string[] args)
        {
            var closed = WorkOrderService.Close(out var errorText);
            Console.WriteLine("closed " + closed + " " + errorText);
        }

        [Command("wo-client-end", "- the client's session breaks off")]
        private static void WorkOrderClientEnd(string[] args)
        {
            Console.WriteLine("client session ends");
            ((ClientInformationService)DflApplication.GlobalRootWorkItem.Services.Get<IClientInformationService>()).EndSession();
        }
    }
}
