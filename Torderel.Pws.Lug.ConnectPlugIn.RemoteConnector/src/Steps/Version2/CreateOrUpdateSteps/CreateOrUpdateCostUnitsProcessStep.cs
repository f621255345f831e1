/*
 * Declares the remote process step that creates or updates cost units. It has the same inputs,
 * attribute layout and business subject as the cost-center step, but CostUnit is both its record
 * input and its output.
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
    // The WorkItem attribute carries the step's full dotted name, built from three string
    // literals; inputs given without an explicit mode use the attribute's default mode.
    [CLSCompliant(false)]
    [MandatoryInput(
        typeof(DataPathList))]
    [MandatoryInput(
        typeof(Client))]
    [MandatoryInput(
        typeof(CostUnit),
        InputMode.WorkItemModel)]
    [Output(
        typeof(CostUnit))]
    [WorkItem(
#region WorkItem attribute parameters
        "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
        + ".Version2.CreateOrUpdateSteps"
        + ".CreateOrUpdateCostUnits")]
#endregion
    public class CreateOrUpdateCostUnitsProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef
        {
            get
            {
                return "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects"
                    + ".GenericWriteAllowCreate";
            }
        }
    }
}
