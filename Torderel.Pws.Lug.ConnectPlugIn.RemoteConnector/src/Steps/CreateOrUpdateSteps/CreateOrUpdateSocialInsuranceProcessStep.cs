/*
 * Defines the remote step that creates or updates social insurance records for one employee of a
 * client. It needs a single DataPathList, Client and Employee plus multiple SocialInsurance
 * records, and it declares SocialInsurance as output. It selects GenericWrite, while the private
 * and voluntary insurance steps select GenericWriteAllowCreate.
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
    [MandatoryInput(typeof(SocialInsurance), InputMode.Multiple)]
    [Output(typeof(SocialInsurance))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateSocialInsurance")]
    [CLSCompliant(false)]
    public class CreateOrUpdateSocialInsuranceProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
        }

        #endregion
    }
}
