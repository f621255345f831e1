/*
 * Declares the remote read of clients themselves: only the DataPathList is a requested input,
 * while all Client contents go to the input and Client is also the output.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadStepsReadClients")]
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Client), InputMode.AllToInput)]
    [Output(typeof(Client))]
    public class ReadClientsProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// Shared generic-read subject; the attributes above carry what is specific to clients.
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
    }
}
