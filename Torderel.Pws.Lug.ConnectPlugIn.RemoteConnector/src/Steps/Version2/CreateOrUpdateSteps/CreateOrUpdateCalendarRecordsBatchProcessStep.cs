/*
 * Defines the remote step that creates or updates calendar-record batches for one client through
 * the GenericBatchWrite subject. It takes one DataPathList, one Client and multiple
 * CalendarRecordsBatch items. Unlike the month-record batch step, its declared output is
 * BatchResponse rather than the input batch type.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps
{
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(CalendarRecordsBatch), InputMode.Multiple)]
    [Output(typeof(BatchResponse))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateCalendarRecordsBatch")]
    [CLSCompliant(false)]
    public class CreateOrUpdateCalendarRecordsBatchProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericBatchWrite";
        }

        #endregion
    }
}
