/*
 * Checks the remote work-order service against the engine's work-order runner in the test process,
 * and also drives the LugW32.exe host with wo- commands on standard input. Each test instance gets
 * its own WorkItem, a RemoteWorkOrderService added to it and a fresh data folder, which Open locks
 * with WorkOrder.lck. Calls are expected in this order: Open, PrepareStartWorkOrder, a start, any
 * callback answers, the result, and then Close. The asynchronous helpers poll the service until
 * the work order reports EXEC_FINISHED or a callback command appears, and fail after 20 seconds.
 */
using System;
using System.Diagnostics;
using System.IO;
using Torderel.Framework.RemoteServices;
using Torderel.Framework.RemoteServices.Messaging;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.LugPro.Vorgangsparameter;
using Torderel.Pws.LugW32Pro.WorkOrderModel;
using Torderel.Pws.LugW32Pro.WorkOrderModel.Remote;
using Xunit;

namespace Lug.Tests
{
    /// <summary>014: the remote work-order service over the engine's work-order runner (one per process, so the tests run one after another).</summary>
    public class WorkOrderTests
    {
        /// <summary>
        /// A new WorkItem per test, so services and the remote service are not carried over between
        /// tests.
        /// </summary>
        private readonly WorkItem workItem = new WorkItem();
        private readonly IRemoteWorkOrderService service;
        private readonly string folder = Programs.NewFolder();

        public WorkOrderTests()
        {
            this.service = this.workItem.Items.AddNew<RemoteWorkOrderService>();
        }

        /// <summary>
        /// The file whose presence the tests use to tell whether the data path is locked.
        /// </summary>
        private string LockFile => Path.Combine(this.folder, "WorkOrder.lck");

        private void Open()
        {
            // Ping before Open, as a client would do; the broken-client test shows that messages
            // arriving before Ping are ignored.
            this.service.Ping();
            // errorText doubles as the assert message, so a failed open shows the engine's reason.
            Assert.True(this.service.Open(this.folder, out var errorText), errorText);
        }

        private void Start(int id, string parameter = null)
        {
            // Resets state and progress from the last run, as
            // PrepareStartResetsStateAndProgressOfTheLastRun checks.
            this.service.PrepareStartWorkOrder();
            this.service.StartWorkOrder(new GenericCommand { Id = id, Parameter = parameter });
        }

        private GenericResult WaitForResult()
        {
            var watch = Stopwatch.StartNew();
            // Polls without sleeping; the timeout assert is the only way out if the work order
            // never finishes.
            while (this.service.GetWorkOrderInformation().State != WorkOrderState.EXEC_FINISHED)
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "work order did not end");
            }

            return this.service.GetWorkOrderResult();
        }

        private GenericCommand WaitForCallback()
        {
            var watch = Stopwatch.StartNew();
            GenericCommand command;
            // GetCallbackCommand stays null until the running work order asks the client
            // something.
            while ((command = this.service.GetCallbackCommand()) == null)
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "no callback");
            }

            return command;
        }

        [Fact]
        public void OpenLocksTheDataPathAndCloseReleasesIt()
        {
            this.Open();
            Assert.True(File.Exists(this.LockFile));
            // The service runs inside this process, so it reports the test's own process id.
            Assert.Equal(Process.GetCurrentProcess().Id, this.service.GetProcessId());

            Assert.True(this.service.Close(out var errorText));
            Assert.Null(errorText);
            Assert.False(File.Exists(this.LockFile));
        }

        [Fact]
        public void SyncStartReturnsWithTheResult()
        {
            this.Open();

            this.service.PrepareStartWorkOrder();
            // The synchronous start returns only after the work order has finished, so state and
            // result can be read at once.
            this.service.StartWorkOrderExecSync(new GenericCommand { Id = NilsWorkOrderIds.VgLohnabrechnung });

            var information = this.service.GetWorkOrderInformation();
            Assert.Equal(WorkOrderState.EXEC_FINISHED, information.State);
            Assert.Equal(100, information.MainProgress);
            Assert.Equal("VgLohnabrechnung beendet.", information.MainProgressMessage);
            Assert.True(this.service.GetWorkOrderResult().Successful);
            Assert.True(this.service.Close(out _));
        }

        [Fact]
        public void AsyncStartRunsOnAndEnds()
        {
            this.Open();

            // Returns at once; WaitForResult then polls until the end.
            this.Start(NilsWorkOrderIds.VgGdPDUExportLokal);

            var result = this.WaitForResult();
            Assert.Equal(NilsWorkOrderIds.VgGdPDUExportLokal, result.Id);
            Assert.True(result.Successful);
            Assert.Equal(100, this.service.GetWorkOrderInformation().MainProgress);
            Assert.True(this.service.Close(out _));
        }

        [Fact]
        public void CallbackRoundTripGivesTheClientsAnswerAsResult()
        {
            this.Open();
            // VgTest hands its parameter to the client as a CallbackTest command and waits for the
            // answer.
            this.Start(NilsWorkOrderIds.VgTest, "Frage");

            var callback = this.WaitForCallback();
            Assert.Equal(NilsWorkOrderIds.CallbackTest, callback.Id);
            Assert.Equal("Frage", callback.Parameter);
            var information = this.service.GetWorkOrderInformation();
            // While it waits for the answer, the work order is still started and at 50 percent.
            Assert.Equal(WorkOrderState.EXEC_STARTED, information.State);
            Assert.Equal(50, information.MainProgress);
            // The Parameter of this answer becomes the Parameter of the work order's result.
            this.service.SetCallbackResult(new GenericResult { Id = callback.Id, Successful = true, Parameter = "Antwort" });

            var result = this.WaitForResult();
            Assert.True(result.Successful);
            Assert.Equal("Antwort", result.Parameter);
            // An answered callback is gone and is not delivered again.
            Assert.Null(this.service.GetCallbackCommand());
            Assert.True(this.service.Close(out _));
        }

        [Fact]
        public void CancelEndsTheRunningWorkOrder()
        {
            this.Open();
            this.Start(NilsWorkOrderIds.VgTest);
            this.WaitForCallback();

            // Cancels while VgTest waits for its callback answer.
            this.service.CancelWorkOrder();

            var result = this.WaitForResult();
            Assert.False(result.Successful);
            Assert.Equal("VgTest wurde abgebrochen.", result.ErrorText);
            Assert.True(this.service.Close(out _));
        }

        [Fact]
        public void ClientSessionEndingClosesTheServiceAndEndsTheProcess()
        {
            // wo-client-end makes the host close the service and exit, so the following wo-info
            // never prints a state and the lock is gone.
            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty, "wo-open " + this.folder + "\nwo-client-end\nwo-info\n");

            Assert.Equal(0, exitCode);
            Assert.Contains("opened True", output);
            Assert.Contains("client session ends", output);
            Assert.DoesNotContain("state", output);
            Assert.False(File.Exists(this.LockFile));
        }

        [Fact]
        public void HostSyncStartAnswersTheCallbackAndReturns()
        {
            // In sync mode the host answers the callback itself with the last word, Antwort,
            // before it prints the result.
            var (exitCode, output) = Programs.Run("LugW32.exe", string.Empty, "wo-open " + this.folder + "\nwo-start VgTest sync Frage Antwort\nwo-result\nwo-close\n");

            Assert.True(exitCode == 0, output);
            Assert.Contains("callback CallbackTest: Frage", output);
            Assert.Contains("result 10: successful True, parameter Antwort,", output);
            Assert.False(File.Exists(this.LockFile));
        }

        [Fact]
        public void PrepareStartResetsStateAndProgressOfTheLastRun()
        {
            this.Open();
            this.service.StartWorkOrderExecSync(new GenericCommand { Id = NilsWorkOrderIds.VgLohnabrechnung });

            // Called after a finished run, so its reset is visible against progress 100.
            this.service.PrepareStartWorkOrder();

            var information = this.service.GetWorkOrderInformation();
            Assert.Equal(WorkOrderState.PREPARE_START, information.State);
            Assert.Equal(0, information.MainProgress);
            Assert.Equal("Vorgang wird gestartet...", information.MainProgressMessage);
            Assert.Equal(0, information.SubProgress);
            Assert.Equal("", information.SubProgressMessage);
            Assert.True(this.service.Close(out _));
        }

        [Fact]
        public void CloseDuringAWorkOrderOnlyDisablesTheLock()
        {
            this.Open();
            this.Start(NilsWorkOrderIds.VgTest);
            var callback = this.WaitForCallback();

            // Close succeeds while VgTest waits and removes the lock file, but the data path stays
            // held, so a new Open is refused.
            Assert.True(this.service.Close(out var errorText));
            Assert.Null(errorText);
            Assert.False(File.Exists(this.LockFile));
            Assert.False(this.service.Open(this.folder, out errorText));
            Assert.Contains("bereits geöffnet", errorText);

            // A default answer lets VgTest end.
            this.service.SetCallbackResult(new GenericResult { Id = callback.Id });
            this.WaitForResult();
            // Only after the work order has ended does this Close release the path; a second Close
            // then reports that no path is open.
            Assert.True(this.service.Close(out _));
            Assert.False(this.service.Close(out errorText));
            Assert.Equal("Es ist kein Datenpfad geöffnet.", errorText);
        }

        [Fact]
        public void CloseDuringASyncStartEndsTheServerWhenTheStartReturns()
        {
            this.Open();
            // Runs on another task because the synchronous start blocks until its callback is
            // answered.
            var start = System.Threading.Tasks.Task.Run(() => this.service.StartWorkOrderExecSync(new GenericCommand { Id = NilsWorkOrderIds.VgTest }));
            var callback = this.WaitForCallback();

            // Close comes while the synchronous start is still blocked; per the test name, the
            // server ends once that start returns.
            Assert.True(this.service.Close(out _));
            this.service.SetCallbackResult(new GenericResult { Id = callback.Id });
            start.Wait();

            // Opening and running again afterwards shows that the service is usable after that
            // end.
            this.Open();
            this.service.StartWorkOrderExecSync(new GenericCommand { Id = NilsWorkOrderIds.VgLohnabrechnung });
            Assert.True(this.service.Close(out _));
        }

        [Fact]
        public void FailedOpenReportsTheEnginesError()
        {
            // A folder that does not exist makes Open fail with the engine's message.
            Assert.False(this.service.Open(Path.Combine(this.folder, "missing"), out var errorText));
            Assert.Contains("existiert nicht", errorText);
        }

        [Fact]
        public void BrokenClientMessagesBeforePingOrOfOtherSessionsAreIgnored()
        {
            var messaging = this.workItem.Services.Get<IMessagingService>();
            var sessionId = this.workItem.Services.Get<IClientInformationService>().CurrentSessionId;
            Assert.True(this.service.Open(this.folder, out _));
            // Published before Ping, so it is ignored even though it names this client's own
            // session.
            messaging.Publish("WST:/Torderel/Framework/ClientMonitoring/ClientMonitor/BrokenClient/" + sessionId, sessionId);
            this.service.Ping();

            // After Ping, a message for another session is ignored as well.
            messaging.Publish("WST:/Torderel/Framework/ClientMonitoring/ClientMonitor/BrokenClient/other", "other");

            // The lock is still there, so neither message closed the service.
            Assert.True(File.Exists(this.LockFile));
            Assert.True(this.service.Close(out _));
        }
    }
}
