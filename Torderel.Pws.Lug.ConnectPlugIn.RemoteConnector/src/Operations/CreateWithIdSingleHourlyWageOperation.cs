/*
 * Maps PUT requests that carry an hourly-wage id in the route, in v1 and v2, to the three
 * productivity steps and then an hourly-wage create-or-update step. An HourlyWage is the expected
 * result and is written to the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// This create route uses the same template as the hourly-wage delete operation,
    /// "clients/{client-id}/employees/{employee-id}/hourly-wages/{hourly-wage-id}"; only the
    /// method, PUT or DELETE, tells the two apart.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.PUT,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/employees/{employee-id}"
        + "/hourly-wages/{hourly-wage-id}")]
    [OperationContract(
        OperationMethod.PUT,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/employees/{employee-id}"
        + "/hourly-wages/{hourly-wage-id}")]
    public sealed class CreateWithIdSingleHourlyWageOperation :
        SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(HourlyWage);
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
            // Only this last name is specific to hourly wages: this operation ends in the wage
            // create-or-update step, while the delete operation for the same route ends in the
            // delete step.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".ReadSteps.CreateOrUpdateHourlyWages";
        }
    }
}
