/*
 * Declares the version 2 DELETE endpoint for one cost unit, addressed by client-id and
 * cost-unit-id. It declares a null ExpectedResultType, so no result type is named, and it runs the
 * three shared steps before the delete step.
 */
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    /// <summary>
    /// This is the API operation definition for the DELETE of a single cost unit.
    /// </summary>
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Delete, "hr", "v2", "clients/{client-id}/cost-units/{cost-unit-id}")]
    [ApiVersion(2)]
    public sealed class DeleteSingleCostUnitOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => null;

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Same three names in the same order as in DeleteSingleCostCenterOperation.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // DeleteCostUnit shares its route template with the PUT in
            // CreateWithIdSingleCostUnitOperation. Only the HTTP method tells the two operations
            // apart.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.DeleteSteps.DeleteCostUnit";
        }
    }
}
