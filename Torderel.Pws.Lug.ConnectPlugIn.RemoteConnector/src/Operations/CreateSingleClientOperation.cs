/*
 * Maps PUT requests on clients/{client-id}, in v1 and v2, to the three productivity steps followed
 * by the client create-or-update step. The expected result is a Client, which is written to the
 * response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// The route is only the client segment with its id placeholder, so the client id comes
    /// straight from the URL with no parent path.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.PUT,
        "hr",
        "v1",
        "clients/{client-id}")]
    [OperationContract(
        OperationMethod.PUT,
        "hr",
        "v2",
        "clients/{client-id}")]
    public sealed class CreateSingleClientOperation :
        SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                // Returning true opts in to writing an object of the expected result type to the
                // response; the delete operations do not override this property, so they keep its
                // base value.
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(Client);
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
                          + ".CreateOrUpdateSteps.CreateOrUpdateClients";
        }
    }
}
