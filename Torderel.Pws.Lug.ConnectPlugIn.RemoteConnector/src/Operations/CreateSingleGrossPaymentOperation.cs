/*
 * Maps POST requests on an employee's gross-payments route, in v1 and v2, to the three
 * productivity steps and then the gross-payment create-or-update step. It expects a GrossPayment,
 * which is written to the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Joined, the template is "clients/{client-id}/employees/{employee-id}/gross-payments"; the
    /// matching delete route adds "/{gross-payment-id}" to it.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/employees/{employee-id}/gross-payments")]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/employees/{employee-id}/gross-payments")]
    public sealed class CreateSingleGrossPaymentOperation :
        SingleResourceOperation
    {
        public override bool ShouldWriteObjectOfExpectedTypeToResponse
        {
            get
            {
                // A fixed true opts in to writing the GrossPayment to the response; the delete
                // operations do not override this property.
                return true;
            }
        }

        public override Type ExpectedResultType
        {
            get
            {
                return typeof(GrossPayment);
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
                          + ".ReadSteps.CreateOrUpdateGrossPayments";
        }
    }
}
