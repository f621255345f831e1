/*
 * Declares the version 2 PATCH endpoint for one calendar record batch, addressed by client-id and
 * calendar-records-batch-id in the route. Its answer is a BatchResponse written to the body.
 * GetProcessStepNames is an iterator, so its four names are produced lazily, in the listed order,
 * each time the sequence is enumerated.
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
    /// This is the API operation definition for the update of a bulk of calendar records.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Patch, "hr", "v2", "clients/{client-id}/calendar-records-batch/{calendar-records-batch-id}")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class UpdateCalendarRecordsBatchOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse { get; } = true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(BatchResponse);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The steps are named by strings, not by type references, so renaming or moving a step
            // type gives no compile error here, and every copy of these names must be changed by
            // hand.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Final step, CreateOrUpdateCalendarRecordsBatch. It is the only name that separates
            // this operation from the month record batch update.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateCalendarRecordsBatch";
        }
    }
}
