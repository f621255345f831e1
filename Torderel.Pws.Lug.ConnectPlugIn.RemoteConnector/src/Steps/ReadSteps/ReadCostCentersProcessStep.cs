/*
 * Declares a remote read of cost centres at client level: the requested DataPathList and Client
 * are mandatory, all CostCenter contents go to the input and CostCenter is the output.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostCenters")]
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Client), InputMode.RequestedContents)]
    [MandatoryInput(typeof(CostCenter), InputMode.AllToInput)]
    [Output(typeof(CostCenter))]
    public class ReadCostCentersProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// Shared generic-read subject; the attributes above carry what is specific to cost
        /// centres.
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
    }
}
