/*
 * Declares a remote read of activities per employee: the requested DataPathList, Client and
 * Employee are mandatory, every Activity content is passed to the input and Activity is the
 * declared output.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadActivity")]
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Client), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Employee), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Activity), InputMode.AllToInput)]
    [Output(typeof(Activity))]
    public class ReadActivityProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// Shared generic-read subject; the attributes above carry what is specific to activities.
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
    }
}
