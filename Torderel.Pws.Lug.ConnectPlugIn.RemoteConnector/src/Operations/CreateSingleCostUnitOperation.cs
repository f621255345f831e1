/*
 * Maps PUT requests on a client's cost-units/{cost-unit-id} route, in v1 and v2, to the three
 * productivity steps and then the cost-unit create-or-update step. A CostUnit is the expected
 * result and is written to the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// The literals join to "clients/{client-id}/cost-units/{cost-unit-id}", so both the client id
    /// and the cost-unit id come from the path.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.PUT,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/cost-units/{cost-unit-id}")]
    [OperationContract(
        OperationMethod.PUT,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/cost-units/{cost-unit-id}")]
    public sealed class CreateSingleCostUnitOperation :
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
                return typeof(CostUnit);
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
            // This last name picks the cost-unit write; the three names before it are shared with
            // the other operations.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".CreateOrUpdateSteps.CreateOrUpdateCostUnits";
        }
    }
}
