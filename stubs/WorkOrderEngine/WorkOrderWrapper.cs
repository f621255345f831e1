/*
 * Stand-in for the native payroll engine's work-order runner (one per process). The engine itself is
 * not rebuilt: InitializeServer opens a data path (an existing folder, locked by a lock file while
 * open), and a work order named by its NilsWorkOrderIds id runs through its progress without doing
 * the payroll work; only the data provider's work orders work on the engine's data
 * (DataProviderWorkOrders). VgTest asks the client the callback CallbackTest with the work order's parameter
 * and returns the client's answer as its result. An abort request ends a work order that waits for
 * its callback. ASYNC runs the work order on a thread of its own, SYNC in the caller's thread.
 */
using System;
using System.IO;
using System.Threading;
using Torderel.Pws.LugPro.Vorgangsparameter;

namespace Torderel.Pws.LugW32Pro.WorkOrderModel
{
    public class WorkOrderWrapper
    {
        private const string LockFileName = "WorkOrder.lck";

        private static readonly WorkOrderWrapper instance = new WorkOrderWrapper();

        private readonly object sync = new object();
        private readonly WorkOrderInformation information = new WorkOrderInformation();
        private string dataPath;
        private bool running;
        private GenericResult result;
        private GenericCommand callbackCommand;
        private GenericResult callbackResult;

        public static WorkOrderWrapper GetInstance()
        {
            return instance;
        }

        public bool InitializeServer(string strDataPath, ref string strErrorText)
        {
            lock (this.sync)
            {
                if (this.dataPath != null)
                {
                    strErrorText = string.Format("Der Datenpfad \"{0}\" ist bereits geöffnet.", this.dataPath);
                    return false;
                }

                if (!Directory.Exists(strDataPath))
                {
                    strErrorText = string.Format("Der Datenpfad \"{0}\" existiert nicht.", strDataPath);
                    return false;
                }

                var lockFile = Path.Combine(strDataPath, LockFileName);
                if (File.Exists(lockFile))
                {
                    strErrorText = string.Format("Der Datenpfad \"{0}\" ist gesperrt.", strDataPath);
                    return false;
                }

                File.WriteAllText(lockFile, System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
                this.dataPath = strDataPath;
                return true;
            }
        }

        /// <summary>False while a work order runs.</summary>
        public bool CanDeinitializeServer()
        {
            lock (this.sync)
            {
                return !this.running;
            }
        }

        /// <summary>Releases the data path's lock; the server stays open.</summary>
        public void DisableLock()
        {
            lock (this.sync)
            {
                if (this.dataPath != null)
                {
                    File.Delete(Path.Combine(this.dataPath, LockFileName));
                }
            }
        }

        public bool DeinitializeServer(ref string strErrorText)
        {
            lock (this.sync)
            {
                if (this.dataPath == null)
                {
                    strErrorText = "Es ist kein Datenpfad geöffnet.";
                    return false;
                }

                File.Delete(Path.Combine(this.dataPath, LockFileName));
                this.dataPath = null;
                return true;
            }
        }

        public void SetState(WorkOrderState state)
        {
            lock (this.sync)
            {
                this.information.State = state;
                Monitor.PulseAll(this.sync);
            }
        }

        public void SetMainProgressMessage(string message)
        {
            lock (this.sync)
            {
                this.information.MainProgressMessage = message;
            }
        }

        public void SetMainProgress(int progress)
        {
            lock (this.sync)
            {
                this.information.MainProgress = progress;
            }
        }

        public void SetSubProgressMessage(string message)
        {
            lock (this.sync)
            {
                this.information.SubProgressMessage = message;
            }
        }

        public void SetSubProgress(int progress)
        {
            lock (this.sync)
            {
                this.information.SubProgress = progress;
            }
        }

        public WorkOrderInformation CopyWorkOrderInformation()
        {
            lock (this.sync)
            {
                return new WorkOrderInformation
                {
                    State = this.information.State,
                    MainProgressMessage = this.information.MainProgressMessage,
                    MainProgress = this.information.MainProgress,
                    SubProgressMessage = this.information.SubProgressMessage,
                    SubProgress = this.information.SubProgress
                };
            }
        }

        /// <summary>The result of the last work order; null while it runs.</summary>
        public GenericResult GetWorkOrderResult()
        {
            lock (this.sync)
            {
                return this.result;
            }
        }

        /// <summary>The callback the running work order waits for; null when none waits.</summary>
        public GenericCommand GetCallbackCommand()
        {
            lock (this.sync)
            {
                return this.callbackCommand;
            }
        }

        public void SetCallbackResult(GenericResult callbackResult)
        {
            lock (this.sync)
            {
                if (this.callbackCommand != null)
                {
                    this.callbackResult = callbackResult;
                    this.callbackCommand = null;
                    Monitor.PulseAll(this.sync);
                }
            }
        }

        public void StartWorkOrder(GenericCommand command, WorkOrderExecMode execMode)
        {
            lock (this.sync)
            {
                if (this.running)
                {
                    throw new InvalidOperationException("Es läuft bereits ein Vorgang.");
                }

                this.running = true;
                this.result = null;
            }

            if (execMode == WorkOrderExecMode.SYNC)
            {
                this.Run(command);
            }
            else
            {
                new Thread(() => this.Run(command)) { IsBackground = true }.Start();
            }
        }

        private void Run(GenericCommand command)
        {
            var result = new GenericResult { Id = command.Id };
            lock (this.sync)
            {
                if (this.dataPath == null)
                {
                    result.ErrorText = "Es ist kein Datenpfad geöffnet.";
                }
                else if (!NilsWorkOrderIds.IsNilsWorkOrderId(command.Id))
                {
                    result.ErrorText = string.Format("Der Vorgang {0} ist unbekannt.", command.Id);
                }
                else
                {
                    var name = NilsWorkOrderIds.GetNilsWorkOrderName(command.Id);
                    this.information.MainProgressMessage = name + " läuft...";
                    this.information.MainProgress = 50;
                    if (command.Id == NilsWorkOrderIds.VgTest)
                    {
                        this.callbackResult = null;
                        this.callbackCommand = new GenericCommand { Id = NilsWorkOrderIds.CallbackTest, Parameter = command.Parameter };
                        while (this.callbackResult == null && this.information.State != WorkOrderState.ABORT_REQUEST)
                        {
                            Monitor.Wait(this.sync);
                        }

                        this.callbackCommand = null;
                        result.Parameter = this.callbackResult?.Parameter;
                    }
                    else
                    {
                        result.ErrorText = DataProviderWorkOrders.Run(command, result);
                    }

                    if (this.information.State == WorkOrderState.ABORT_REQUEST)
                    {
                        result.ErrorText = name + " wurde abgebrochen.";
                    }
                    else if (result.ErrorText == null)
                    {
                        result.Successful = true;
                        this.information.MainProgressMessage = name + " beendet.";
                        this.information.MainProgress = 100;
                    }
                }

                this.information.State = WorkOrderState.EXEC_FINISHED;
                this.result = result;
                this.running = false;
            }
        }
    }
}
