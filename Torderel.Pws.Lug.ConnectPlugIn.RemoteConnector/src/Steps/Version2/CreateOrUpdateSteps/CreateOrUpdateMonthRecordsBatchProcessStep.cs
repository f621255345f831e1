/*
 * Declares the remote process step that writes a batch of month records: which inputs it needs,
 * what it returns and which business subject it works against. The step takes a data path list, a
 * client and the month-record batch. It yields a BatchResponse, not the batch it was given.
 */
using System;

using Torderel.Connect.Services.ServiceBus.Business.Crosscut.DataBinding;
using Torderel.Framework.BusinessSubjectModel.Crosscut;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Crosscut;
using Torderel.Framework.WorkItemModel;

using Torderel.Pws.Connect.Services.ServiceBus.LueClient;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps
{
    // Only the batch input is passed in work-item-model mode; the data path list and client inputs
    // use the attribute's default mode.
    [CLSCompliant(false)]
    [MandatoryInput(
        typeof(DataPathList))]
    [MandatoryInput(
        typeof(Client))]
    [MandatoryInput(
        typeof(MonthRecordsBatch),
        InputMode.WorkItemModel)]
    [Output(
        typeof(BatchResponse))]
    [WorkItem(
#region WorkItem attribute parameters
        "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
        + ".Version2.CreateOrUpdateSteps"
        + ".CreateOrUpdateMonthRecordsBatch")]
#endregion
    public class CreateOrUpdateMonthRecordsBatchProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef
        {
            get
            {
                // This batch subject is a different string from the generic write-allow-create
                // subject that the cost-center and cost-unit steps return.
                return "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericBatchWrite";
            }
        }
    }
}
