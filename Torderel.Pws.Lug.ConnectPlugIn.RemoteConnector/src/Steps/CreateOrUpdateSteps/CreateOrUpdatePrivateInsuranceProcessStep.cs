/*
 * Defines the remote step that creates or updates private insurance records for one employee of a
 * client. It takes single DataPathList, Client and Employee inputs and multiple PrivateInsurance
 * items. It names GenericWriteAllowCreate, not the plain GenericWrite that the social insurance
 * and taxation steps use.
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
    [MandatoryInput(typeof(PrivateInsurance), InputMode.Multiple)]
    [Output(typeof(PrivateInsurance))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePrivateInsurance")]
    [CLSCompliant(false)]
    public class CreateOrUpdatePrivateInsuranceProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";
        }

        #endregion
    }
}
