/*
 * Defines the remote step that creates or updates vocational training records for one employee of
 * one client. It declares single DataPathList, Client and Employee inputs, multiple
 * VocationalTraining items and VocationalTraining as output. The work is routed to the
 * GenericWrite subject.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
    /// <summary>
    /// All four inputs are mandatory; only the training records may arrive as several items.
    /// </summary>
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(Employee), InputMode.Single)]
    [MandatoryInput(typeof(VocationalTraining), InputMode.Multiple)]
    [Output(typeof(VocationalTraining))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateVocationalTrainings")]
    [CLSCompliant(false)]
    public class CreateOrUpdateVocationalTrainingsProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
        }

        #endregion
    }
}
