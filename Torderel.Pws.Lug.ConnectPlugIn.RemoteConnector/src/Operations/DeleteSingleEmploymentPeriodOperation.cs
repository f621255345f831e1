/*
 * Maps DELETE requests for one employment period of an employee, in v1 and v2, to the three
 * productivity steps and then the employment-period delete step. No result type is declared.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Joined, the template is
    /// "clients/{client-id}/employees/{employee-id}/employment-periods/{employment-period-id}", so
    /// all three ids come from the path.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/employees/{employee-id}"
        + "/employment-periods/{employment-period-id}")]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/employees/{employee-id}"
        + "/employment-periods/{employment-period-id}")]
    public sealed class DeleteSingleEmploymentPeriodOperation :
        SingleResourceOperation
    {
        /// <summary>
        /// Null here marks that no result type is expected;
        /// ShouldWriteObjectOfExpectedTypeToResponse is not overridden, so its base value applies.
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
                          + ".DeleteSteps.DeleteEmploymentPeriod";
        }
    }
}
