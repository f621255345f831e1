/*
 * Defines the remote step that creates or updates single month records for one client. It uses the
 * GenericWrite subject rather than the batch-write one. Inputs are one DataPathList, one Client
 * and multiple MonthRecord items, and the declared output type is MonthRecord, the same as the
 * input record type.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(MonthRecord), InputMode.Multiple)]
    [Output(typeof(MonthRecord))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateMonthRecords")]
    [CLSCompliant(false)]
    public class CreateOrUpdateMonthRecordsProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
        }

        #endregion
    }
}
