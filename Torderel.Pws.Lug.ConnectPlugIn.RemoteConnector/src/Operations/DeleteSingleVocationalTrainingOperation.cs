/*
 * Maps the DELETE route for one vocational training of one employee, under API versions v1 and v2,
 * to a fixed chain of four named processing steps. It reports no result type. The two attributes
 * differ only in the version string, so both versions run the same chain.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Operationsklasse für den Endpunkt DELETE clients/{client-id}/employees/{employee-id}/vocational-trainings/{vocational-training-id}
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Delete,
        "hr",
        "v1",
        "clients/{client-id}/employees/{employee-id}/vocational-trainings/{vocational-training-id}")]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Delete,
        "hr",
        "v2",
        "clients/{client-id}/employees/{employee-id}/vocational-trainings/{vocational-training-id}")]
    public sealed class DeleteSingleVocationalTrainingOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // Null here rather than a business type; of the operations in this group, only
                // this delete operation reports none.
                return null;
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The names are plain strings that the compiler does not check. They are yielded
            // lazily and in this order, and nothing runs until a caller enumerates them.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Only this last name differs from the read operations. The first three names are the
            // same in every operation here.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteVocationalTraining";
        }
    }
}
