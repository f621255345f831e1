/*
 * Declares the version 2 GET endpoint for one accountable employee, addressed by client-id and
 * accountable-employee-id, with AccountableEmployee as the result type.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    // This class derives from SingleResourceOperation, while ReadAccountableEmployeeListOperation
    // derives from ListResourceOperation. That base class, plus the extra id in the route, is what
    // sets the two apart.
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/accountable-employees/{accountable-employee-id}")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class ReadSingleAccountableEmployeeOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(AccountableEmployee);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Same step name as the list operation, so a change to the ReadAccountableEmployees
            // step affects both endpoints.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadAccountableEmployees";
        }
    }
}
