/*
 * Declares a remote read of accountable employees that needs the requested DataPathList and
 * Client, passes all AccountableEmployee contents to its input and outputs AccountableEmployee.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccountableEmployees")]
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Client), InputMode.RequestedContents)]
    [MandatoryInput(typeof(AccountableEmployee), InputMode.AllToInput)]
    [Output(typeof(AccountableEmployee))]
    public class ReadAccountableEmployeesProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// The same generic-read subject as the other read steps; only the declared inputs and
        /// output set them apart.
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
    }
}
