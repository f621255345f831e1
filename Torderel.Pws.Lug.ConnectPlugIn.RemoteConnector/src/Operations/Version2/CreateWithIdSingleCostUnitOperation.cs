/*
 * Declares the version 2 PUT endpoint that creates or updates one cost unit under the cost-unit-id
 * from the route, and writes a CostUnit to the response body. CostUnit comes from
 * Contracts.Business rather than its Version2 namespace.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    /// <summary>
    /// This is the API operation definition for the PUT of a single cost unit.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Put, "hr", "v2", "clients/{client-id}/cost-units/{cost-unit-id}")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class CreateWithIdSingleCostUnitOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse { get; } = true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(CostUnit);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Shared leading steps, listed in the same order as in every other operation.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // CreateOrUpdateCostUnits ends the sequence, mirroring CreateOrUpdateCostCenters in
            // the cost center PUT.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateCostUnits";
        }
    }
}
