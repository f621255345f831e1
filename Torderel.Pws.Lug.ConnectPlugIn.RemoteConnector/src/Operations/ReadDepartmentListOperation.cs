/*
 * Registers GET clients/{client-id}/departments under v1 and v2, with Department as the list
 * element type. Four step names are handed out lazily, in a fixed order. Only the final name is
 * specific to departments.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/departments
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v1",
        "clients/{client-id}/departments")]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v2",
        "clients/{client-id}/departments")]
    public sealed class ReadDepartmentListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // The base class is ListResourceOperation, so this type names each element rather
                // than a single resource.
                return typeof(Department);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // These three names are shared verbatim by every operation here, so editing one means
            // editing all of them.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This is the department read that closes the chain.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadDepartments";
        }
    }
}
