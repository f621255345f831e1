/*
 * Declares the remote process step that creates or updates cost centers for a client, from a data
 * path list, the client and the cost center itself. Its declared output is the same CostCenter
 * type it takes in.
 */
using System;

using Torderel.Connect.Services.ServiceBus.Business.Crosscut.DataBinding;
using Torderel.Framework.BusinessSubjectModel.Crosscut;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Crosscut;
using Torderel.Framework.WorkItemModel;

using Torderel.Pws.Connect.Services.ServiceBus.LueClient;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps
{
    [CLSCompliant(false)]
    [MandatoryInput(
        typeof(DataPathList))]
    [MandatoryInput(
        typeof(Client))]
    [MandatoryInput(
        typeof(CostCenter),
        InputMode.WorkItemModel)]
    [Output(
        typeof(CostCenter))]
    [WorkItem(
#region WorkItem attribute parameters
        "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
        + ".Version2.CreateOrUpdateSteps"
        + ".CreateOrUpdateCostCenters")]
#endregion
    public class CreateOrUpdateCostCentersProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef
        {
            get
            {
                // The two literals join at compile time into one constant name; the cost-unit step
                // returns this same subject, while the month batch step uses a separate batch
                // subject.
                return "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects"
                    + ".GenericWriteAllowCreate";
            }
        }
    }
}
