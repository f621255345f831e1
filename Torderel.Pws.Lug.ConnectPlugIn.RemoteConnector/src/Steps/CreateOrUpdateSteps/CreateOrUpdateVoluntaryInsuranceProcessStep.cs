/*
 * Defines the remote step that creates or updates voluntary insurance records for one employee of
 * a client. It takes single DataPathList, Client and Employee inputs and multiple
 * VoluntaryInsurance records, and it declares VoluntaryInsurance as output. Like the private
 * insurance and vacation entitlement steps, it selects GenericWriteAllowCreate instead of
 * GenericWrite.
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
    [MandatoryInput(typeof(VoluntaryInsurance), InputMode.Multiple)]
    [Output(typeof(VoluntaryInsurance))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVoluntaryInsurance")]
    [CLSCompliant(false)]
    public class CreateOrUpdateVoluntaryInsuranceProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";
        }

        #endregion
    }
}
