/*
 * Declares a remote read of accounts that needs the requested Employee besides the DataPathList
 * and Client, so it works per employee rather than per client; all Account contents go to its
 * input and Account is its output.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccount")]
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Client), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Employee), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Account), InputMode.AllToInput)]
    [Output(typeof(Account))]
    public class ReadAccountProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// Shared generic-read subject; the attributes above carry what is specific to accounts.
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
    }
}
