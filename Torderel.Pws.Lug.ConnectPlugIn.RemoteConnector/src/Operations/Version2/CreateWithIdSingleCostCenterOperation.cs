/*
 * Declares the version 2 PUT endpoint that creates or updates one cost center under a
 * caller-chosen cost-center-id. It writes a CostCenter to the response body. CostCenter is taken
 * from the Contracts.Business namespace, not from Contracts.Business.Version2 as the batch and
 * read operations use.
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
    /// This is the API operation definition for the PUT of a single cost center.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Put, "hr", "v2", "clients/{client-id}/cost-centers/{cost-center-id}")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class CreateWithIdSingleCostCenterOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse { get; } = true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(CostCenter);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Shared leading steps, identical to those of the DELETE on the same route.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The step group is CreateOrUpdateSteps, and the cost-center-id comes from the route,
            // so one PUT covers both creation and replacement.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateCostCenters";
        }
    }
}
