/*
 * Defines the remote step that deletes cost centers of one client. It takes one DataPathList, one
 * Client and multiple CostCenter items and hands them to the GenericDelete subject. Unlike the
 * read and write steps, it declares no Output attribute at all.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.DeleteSteps
{
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(CostCenter), InputMode.Multiple)]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.DeleteSteps.DeleteCostCenter")]
    [CLSCompliant(false)]
    public class DeleteCostCenterProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete";
        }

        #endregion
    }
}
