/*
 * Defines the remote step that creates or updates taxation records for one employee of one client.
 * Inputs are a single DataPathList, Client and Employee and multiple Taxation records. Taxation is
 * the declared output, and the work is routed to the GenericWrite subject.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(Employee), InputMode.Single)]
    [MandatoryInput(typeof(Taxation), InputMode.Multiple)]
    [Output(typeof(Taxation))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateTaxation")]
    [CLSCompliant(false)]
    public class CreateOrUpdateTaxationProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
        }

        #endregion
    }
}
