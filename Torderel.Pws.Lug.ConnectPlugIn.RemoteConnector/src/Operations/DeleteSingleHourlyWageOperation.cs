/*
 * Maps DELETE requests for one hourly wage of an employee, in v1 and v2, to the three productivity
 * steps and then the hourly-wage delete step. No result type is declared.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// This template is identical to the hourly-wage create route; the DELETE method is what routes
    /// the request to this operation.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/employees/{employee-id}"
        + "/hourly-wages/{hourly-wage-id}")]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/employees/{employee-id}"
        + "/hourly-wages/{hourly-wage-id}")]
    public sealed class DeleteSingleHourlyWageOperation :
        SingleResourceOperation
    {
        /// <summary>
        /// No result type is named, and the response-writing property keeps its base value because
        /// this class does not override it.
        /// </summary>
        public override Type ExpectedResultType
        {
            get
            {
                return null;
            }
        }

        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector"
                          + ".Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient"
                          + ".ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".DeleteSteps.DeleteHourlyWage";
        }
    }
}
