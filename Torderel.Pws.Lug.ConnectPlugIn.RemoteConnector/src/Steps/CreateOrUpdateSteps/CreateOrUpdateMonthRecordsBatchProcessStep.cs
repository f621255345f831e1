/*
 * Defines the remote step that creates or updates month-record batches for one client. It declares
 * one DataPathList, one Client and multiple MonthRecordsBatch inputs, and it declares the same
 * batch type as its output. BusinessSubjectTypeRef routes the work to the generic batch-write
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
    [MandatoryInput(typeof(MonthRecordsBatch), InputMode.Multiple)]
    [Output(typeof(MonthRecordsBatch))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateMonthRecordsBatch")]
    [CLSCompliant(false)]
    public class CreateOrUpdateMonthRecordsBatchProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            // The subject is returned as a plain string, so the compiler does not check it; it
            // must match the subject's full type name character for character.
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericBatchWrite";
        }

        #endregion
    }
}
