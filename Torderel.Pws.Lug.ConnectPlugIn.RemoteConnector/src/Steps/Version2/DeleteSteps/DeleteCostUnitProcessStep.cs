/*
 * Defines the remote step that deletes cost units of one client. It takes one DataPathList, one
 * Client and multiple CostUnit items and routes them to GenericDelete. Like the cost-center delete
 * step, it declares no output type, only the three mandatory inputs.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.DeleteSteps
{
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(CostUnit), InputMode.Multiple)]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.DeleteSteps.DeleteCostUnit")]
    [CLSCompliant(false)]
    public class DeleteCostUnitProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete";
        }

        #endregion
    }
}
