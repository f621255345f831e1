/*
 * Exposes the work-order engine behind WorkOrderWrapper.GetInstance() to a remote caller, and
 * watches for that caller's death. Every call into the wrapper is queued on one task factory and
 * waited on, so calls run one after another on the scheduler's thread while looking synchronous to
 * the caller. Ping stores the caller's session id. The constructor subscribes to broken-client
 * messages, and OnNext matches them against that id, closes the server and ends the process.
 * Client monitoring therefore only takes effect after at least one Ping has run with a non-empty
 * session id.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using Torderel.Framework.RemoteServices.Messaging;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Pws.LugPro.Vorgangsparameter;
using Torderel.Pws.LugW32Pro.WorkOrderModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.RemoteServices;
using System.Threading.Tasks;
using Torderel.Pws.Lug.Cnet;

namespace Torderel.Pws.LugW32Pro.WorkOrderModel.Remote
{
    [RemoteService(typeof(IRemoteWorkOrderService), "{Torderel.Pws.LugW32Pro.WorkOrderModel.Remote}")]
    public class RemoteWorkOrderService : IRemoteWorkOrderService, IWorkOrderHandlerMultiSync, IWorkOrderHandler, IObserver<ITopicMessage>
    {
        /// <summary>
        /// Every wrapper call goes through this factory, so the wrapper is only touched from the
        /// scheduler's thread. Because each public method waits on its task, a failure inside the
        /// task reaches the caller as an AggregateException thrown by Wait or Result.
        /// </summary>
        private readonly TaskFactory _taskFactory = new TaskFactory(new StaTaskScheduler());

        private const int PROCESS_ID_UNDEF = -1;

        private bool isClosing = false;

        public RemoteWorkOrderService(
            [ServiceDependency(Required = true)] IMessagingService messagingService,
            [ServiceDependency(Required = true)] IClientInformationService clientInformationService)
        {
            this.messagingService = messagingService;
            this.clientInformationService = clientInformationService;

            string topic = String.Format(CultureInfo.InvariantCulture,
                "{0}/Torderel/Framework/ClientMonitoring/ClientMonitor/BrokenClient/{1}",
                "WST:", "*");

            // Each published message on the topic is delivered to OnNext on the messaging side,
            // not on the scheduler's thread.
            this.registeredMessage = this.messagingService.CreateObservable(topic).Subscribe(this);
        }

        #region Implementation of IWorkOrderHandler

        public void Ping()
        {
            // Only the first Ping that sees a non-empty session id records it, and later pings
            // keep that value.
            if (string.IsNullOrEmpty(sessionId))
            {
                this.sessionId = this.clientInformationService.CurrentSessionId;
            }

            Trace.WriteLine("Method 'Ping()' called.");
        }

        public int GetProcessId()
        {
            return Process.GetCurrentProcess().Id;
        }

        public bool Open(string strDataPath, out string strErrorText)
        {
            string errorText = null;

            // The lambda captures errorText and fills it through ref on the scheduler's thread. It
            // is read only after Wait, so the value is complete.
            var t = this._taskFactory.StartNew<bool>(() => WorkOrderWrapper.GetInstance().InitializeServer(strDataPath, ref errorText));
            t.Wait();
            
            strErrorText = errorText;
            return t.Result;
        }

        public bool Close(out string strErrorText)
        {
            string errorText = null;
            bool bRet = true;

            this._taskFactory.StartNew(() =>
            {
                // When the server cannot be deinitialized, the lock is disabled and deinitialization
                // is deferred until the running synchronous start returns. bRet stays
                // true and errorText stays null, so Close still reports success.
                if (!WorkOrderWrapper.GetInstance().CanDeinitializeServer())
                {
                    this.isClosing = true;
                    WorkOrderWrapper.GetInstance().DisableLock();
                    return;
                }

                bRet = WorkOrderWrapper.GetInstance().DeinitializeServer(ref errorText);
                this.isClosing = false;
                
            }).Wait();

            strErrorText = errorText;
            return bRet;
        }

        public void PrepareStartWorkOrder()
        {
            Trace.WriteLine("Method 'PrepareStartWorkOrder()' called.");
            // Resets state, both progress values and both messages, so progress read before the
            // next start shows zero and not a previous run's values.
            this._taskFactory.StartNew(() =>
                {
                    WorkOrderWrapper.GetInstance().SetState(WorkOrderState.PREPARE_START);
                    WorkOrderWrapper.GetInstance().SetMainProgressMessage("Vorgang wird gestartet...");
                    WorkOrderWrapper.GetInstance().SetMainProgress(0);
                    WorkOrderWrapper.GetInstance().SetSubProgressMessage("");
                    WorkOrderWrapper.GetInstance().SetSubProgress(0);
                }
            ).Wait();
        }

        private void StartWorkOrder_Intern(GenericCommand command, WorkOrderExecMode workOrderExecMode)
        {
            Trace.WriteLine("Method 'StartWorkOrder()' called.");
            // The caller blocks until the wrapper's StartWorkOrder returns, in both ASYNC and SYNC
            // mode. The state is set to EXEC_STARTED before the call.
            this._taskFactory.StartNew(() =>
            {
                WorkOrderWrapper.GetInstance().SetState(WorkOrderState.EXEC_STARTED);
                WorkOrderWrapper.GetInstance().StartWorkOrder(command, workOrderExecMode);

                if (this.isClosing)
                {
                    this.isClosing = false;
                    string errorText = "";
                    // Any error text from this deinitialization is discarded.
                    WorkOrderWrapper.GetInstance().DeinitializeServer(ref errorText);
                }
            }
            ).Wait();
        }

        public void StartWorkOrder(GenericCommand command)
        {
            StartWorkOrder_Intern(command, WorkOrderExecMode.ASYNC);
        }

        public void StartWorkOrderExecSync(GenericCommand command)
        {
            StartWorkOrder_Intern(command, WorkOrderExecMode.SYNC);
        }

        public void CancelWorkOrder()
        {
            Trace.WriteLine("Method 'CancelWorkOrder()' called.");
            // The abort request is queued behind any task already on the scheduler. If a start is
            // still running there, this call only takes effect after that start returns.
            this._taskFactory.StartNew(() => WorkOrderWrapper.GetInstance().SetState(WorkOrderState.ABORT_REQUEST)).Wait();
        }

        public GenericResult GetWorkOrderResult()
        {
            Trace.WriteLine("Method 'GetWorkOrderResult()' called.");
            var t = this._taskFactory.StartNew<GenericResult>(() => WorkOrderWrapper.GetInstance().GetWorkOrderResult());
            t.Wait();
            return t.Result;
        }

        public WorkOrderInformation GetWorkOrderInformation()
        {
            Trace.WriteLine("Method 'GetWorkOrderInformation()' called.");
            var t = this._taskFactory.StartNew<WorkOrderInformation>(() => WorkOrderWrapper.GetInstance().CopyWorkOrderInformation());
            t.Wait();
            return t.Result;
        }

        public GenericCommand GetCallbackCommand()
        {
            Trace.WriteLine("Method 'GetCallbackCommand()' called.");
            // Paired with SetCallbackResult: the caller fetches the pending command here and
            // answers it through that method.
            var t = this._taskFactory.StartNew<GenericCommand>(() => WorkOrderWrapper.GetInstance().GetCallbackCommand());
            t.Wait();

            return t.Result;
        }

        public void SetCallbackResult(GenericResult callbackResult)
        {
            Trace.WriteLine("Method 'SetCallbackResult()' called.");
            this._taskFactory.StartNew(() => WorkOrderWrapper.GetInstance().SetCallbackResult(callbackResult)).Wait();
        }
        #endregion


        /// <summary>
        /// Completion and errors of the broken-client stream are ignored, so the service keeps
        /// running with no further client monitoring.
        /// </summary>
        public void OnCompleted()
        {
        }

        public void OnError(Exception error)
        {
        }

        // Wir erhalten eine Nachricht, dass ein Client ggf. gestorben ist.
        public void OnNext(ITopicMessage value)
        {
            // Wenn es der Client ist, der zum WorkOrder-Server gehört,
            // werden wir uns beenden.
            if (!string.IsNullOrEmpty(sessionId) && sessionId == value.StringContent)
            {
                // OnNext runs outside the scheduler, and Close marshals the shutdown onto it. The
                // server is deinitialized, or its lock disabled, before the process exits with
                // code 0.
                Trace.WriteLine("Client wurde unkontrolliert beendet.");
                this.Close(out _);

                System.Environment.Exit(0);
            }
        }

        #region Fields
        private IMessagingService messagingService;
        private IClientInformationService clientInformationService;
        /// <summary>
        /// Null until Ping records it. While null or empty, OnNext ignores every message.
        /// </summary>
        private string sessionId;
        private IDisposable registeredMessage;
        #endregion
    }
}
