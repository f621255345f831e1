/*
 * Registers GET for one accountable employee, identified by {accountable-employee-id}, under v1
 * only. It returns an AccountableEmployee through four named steps. It mirrors
 * ReadAccountableEmployeeListOperation, which also has no v2 attribute, and differs from it in
 * base class and route.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/accountable-employees/{accountable-employee-id}
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v1",
        "clients/{client-id}/accountable-employees/{accountable-employee-id}")]
    public sealed class ReadSingleAccountableEmployeeOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // This is the same type the list operation reports, here for a single resource.
                return typeof(AccountableEmployee);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // This is the shared three-name prefix, yielded first.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This is the identical final step name used by the list endpoint, so both rely on the
            // same step.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccountableEmployees";
        }
    }
}
