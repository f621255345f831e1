/*
 * Declares the version 2 PATCH endpoint for one month record batch, addressed by client-id and
 * month-records-batch-id. It returns a BatchResponse in the response body and runs the three
 * shared preparation steps before the month batch step.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    /// <summary>
    /// This is the API operation definition for the update of a bulk of month records.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/month-records-batch/{month-records-batch-id}")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class UpdateMonthRecordsBatchOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse { get; } = true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(BatchResponse);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Order matters only in that these names are yielded before the batch step. The
            // sequence is rebuilt on every enumeration, so callers see no shared or cached state.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Same final step as the POST in CreateMonthRecordsBatchOperation. The batch id
            // carried by this route is the only input that differs between the two.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateMonthRecordsBatch";
        }
    }
}
