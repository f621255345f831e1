/*
 * Defines the remote step that reads working hours for one client through the GenericRead subject.
 * It requires a single DataPathList and a single Client, and it lists the Version2 WorkingHours
 * type both as a mandatory multiple input and as the declared output.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps
{
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(WorkingHours), InputMode.Multiple)]
    [Output(typeof(WorkingHours))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadWorkingHours")]
    [CLSCompliant(false)]
    public class ReadWorkingHoursProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
        }

        #endregion
    }
}
