/*
 * Maps DELETE requests for one gross payment of an employee, in v1 and v2, to the three
 * productivity steps and then the gross-payment delete step. No result type is declared.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// The template extends the gross-payment create route with "/{gross-payment-id}", which names
    /// the single payment to remove.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/employees/{employee-id}/gross-payments/{gross-payment-id}")]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/employees/{employee-id}/gross-payments/{gross-payment-id}")]
    public sealed class DeleteSingleGrossPaymentOperation :
        SingleResourceOperation
    {
        public override Type ExpectedResultType
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The sequence is built lazily and yields the same four names, in the same order, each
        /// time it is enumerated.
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector"
                          + ".Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient"
                          + ".ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".ReadProductivities";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".DeleteSteps.DeleteGrossPayment";
        }
    }
}
