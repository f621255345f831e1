/*
 * Defines the remote step that creates or updates personal data for one employee of one client.
 * Unlike the client-level steps, it also requires a single Employee input. Multiple PersonalData
 * records come in, PersonalData is the declared output, and the work goes to the GenericWrite
 * subject.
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
    [MandatoryInput(typeof(PersonalData), InputMode.Multiple)]
    [Output(typeof(PersonalData))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePersonnelData")]
    [CLSCompliant(false)]
    public class CreateOrUpdatePersonalDataProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
        }

        #endregion
    }
}
