/*
 * Declares the version 2 DELETE endpoint for one cost center, addressed by client-id and
 * cost-center-id. ExpectedResultType is null, so no result type is declared. The step list shares
 * its three leading steps with the other operations.
 */
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    /// <summary>
    /// This is the API operation definition for the DELETE of a single cost center.
    /// </summary>
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Delete, "hr", "v2", "clients/{client-id}/cost-centers/{cost-center-id}")]
    [ApiVersion(2)]
    public sealed class DeleteSingleCostCenterOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => null;

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // These three names are identical in the cost unit delete and in the cost center PUT
            // on the same route.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // DeleteCostCenter is the only member of the DeleteSteps group used here, apart from
            // DeleteCostUnit in the cost unit delete.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.DeleteSteps.DeleteCostCenter";
        }
    }
}
