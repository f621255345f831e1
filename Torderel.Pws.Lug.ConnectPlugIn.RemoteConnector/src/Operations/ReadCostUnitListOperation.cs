/*
 * Registers GET clients/{client-id}/cost-units for both v1 and v2 and declares CostUnit as the
 * list element type. It returns the usual three shared step names followed by one read step for
 * cost units. Both versions therefore run an identical chain.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/cost-units
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v1",
        "clients/{client-id}/cost-units")]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v2",
        "clients/{client-id}/cost-units")]
    public sealed class ReadCostUnitListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // This type describes each list element, not the list itself.
                return typeof(CostUnit);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // This is the common prefix, yielded first and in the same order as in every other
            // operation here.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This is the step that sets this endpoint apart from its siblings.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCostUnits";
        }
    }
}
