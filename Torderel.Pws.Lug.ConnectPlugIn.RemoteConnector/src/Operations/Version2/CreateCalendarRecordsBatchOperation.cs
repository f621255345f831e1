/*
 * Declares the v2-only POST endpoint that writes calendar records for one client as a batch. It
 * runs the same three leading productivity steps as the single-record operations, then a batch
 * step from the Version2 step namespace, and reports a BatchResponse rather than a CalendarRecord.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    using System;
    using System.Collections.Generic;

    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
    using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
    using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
    using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

    /// <summary>
    /// Unlike the PATCH operations, this class carries ApiVersion(2) and a single v2 route, so it
    /// has no v1 counterpart.
    /// </summary>
    [CLSCompliant(false)]
    [ApiVersion(2)]
    [OperationContract(OperationMethod.Post, "hr", "v2", "clients/{client-id}/calendar-records-batch")]
    public sealed class CreateCalendarRecordsBatchOperation : SingleResourceOperation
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
                return typeof(BatchResponse);
            }
        }

        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Only this final name differs from the single calendar record update, which ends in
            // CreateOrUpdateCalendarRecords.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateCalendarRecordsBatch";
        }
    }
}
