/*
 * Defines the remote step that reads accountable employees of one client through the GenericRead
 * subject. Besides single DataPathList and Client inputs, it lists AccountableEmployee from the
 * Version2 contracts both as a mandatory multiple input and as the declared output.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using AccountableEmployee = Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2.AccountableEmployee;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps
{
    /// <summary>
    /// Because the record type is a mandatory input as well as the output, a read step declares it
    /// on both sides of the step.
    /// </summary>
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(AccountableEmployee), InputMode.Multiple)]
    [Output(typeof(AccountableEmployee))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadAccountableEmployees")]
    [CLSCompliant(false)]
    public class ReadAccountableEmployeesProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
        }

        #endregion
    }
}
