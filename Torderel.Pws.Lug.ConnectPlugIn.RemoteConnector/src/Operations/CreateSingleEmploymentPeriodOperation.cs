/*
 * Maps POST requests on an employee's employment-periods route, in v1 and v2, to the three
 * productivity steps and then an employment-period create-or-update step. The expected result,
 * written to the response, is an EmploymentPeriod.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// The route nests under both client and employee, as in
    /// "clients/{client-id}/employees/{employee-id}/employment-periods", and has no placeholder for
    /// the period's own id, unlike the delete route for employment periods.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/employees/{employee-id}/employment-periods")]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/employees/{employee-id}/employment-periods")]
    public sealed class CreateSingleEmploymentPeriodOperation :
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
                return typeof(EmploymentPeriod);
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
            // Step names are plain strings, so the compiler does not check them against any step's
            // WorkItem name.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".ReadSteps.CreateOrUpdateEmploymentPeriods";
        }
    }
}
