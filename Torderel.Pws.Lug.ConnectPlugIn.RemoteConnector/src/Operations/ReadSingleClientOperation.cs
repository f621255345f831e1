/*
 * Registers GET clients/{client-id} for v1 and v2 as a single-resource operation returning one
 * Client. Its four step names are identical to those of ReadClientListOperation, and the two
 * differ only in base class and in the {client-id} segment of the route.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
         "hr",
         "v1",
         "clients/{client-id}")]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
         "hr",
         "v2",
         "clients/{client-id}")]
    public sealed class ReadSingleClientOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // This is the same type ReadClientListOperation reports for each list element.
                return typeof(Client);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // This is the common three-name prefix, yielded in the same order as everywhere else.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This is the same doubled ReadStepsReadClients name as the client list; keep both
            // strings identical.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadStepsReadClients";
        }
    }
}
