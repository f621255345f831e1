/*
 * Registers GET clients/{client-id}/cost-centers for v1 and v2 and names CostCenter as the result
 * element type. It supplies four processing step names in a fixed order. The two attributes differ
 * only in the version string.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/cost-centers
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v1",
        "clients/{client-id}/cost-centers")]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v2",
        "clients/{client-id}/cost-centers")]
    public sealed class ReadCostCenterListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // This is the element type of the list response; a typeof expression yields the
                // same Type object on every call.
                return typeof(CostCenter);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The first three names recur unchanged in every operation of this group.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Only this cost-centre read is specific to the route.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostCenters";
        }
    }
}
