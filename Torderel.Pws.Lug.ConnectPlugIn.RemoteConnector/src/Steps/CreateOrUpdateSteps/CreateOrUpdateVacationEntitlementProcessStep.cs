/*
 * Defines the remote step that creates or updates vacation entitlement records for one employee.
 * It takes one DataPathList, one Client and one Employee, plus multiple VacationEntitlement items,
 * and declares VacationEntitlement as output. It selects GenericWriteAllowCreate, the same subject
 * as the private and voluntary insurance steps.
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
    [MandatoryInput(typeof(VacationEntitlement), InputMode.Multiple)]
    [Output(typeof(VacationEntitlement))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVacationEntitlement")]
    [CLSCompliant(false)]
    public class CreateOrUpdateVacationEntitlementProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";
        }

        #endregion
    }
}
