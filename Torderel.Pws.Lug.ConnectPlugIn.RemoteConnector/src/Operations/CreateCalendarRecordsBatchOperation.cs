/*
 * Maps a POST on the hr v1 calendar-records-list route to a chain of four named process steps that
 * ends in the calendar-record batch write. The operation expects a CalendarRecordsBatch as its
 * result and opts in to writing that object to the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// The route parts join to "clients/{client-id}/calendar-records-list"; unlike the
    /// single-record operations, only a v1 contract is declared here.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/calendar-records-list")]
    public sealed class CreateCalendarRecordsBatchOperation :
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
                return typeof(CalendarRecordsBatch);
            }
        }

        /// <summary>
        /// The names come lazily from an iterator, in this fixed order, and are produced again on
        /// each enumeration.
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
                          + ".CreateOrUpdateSteps.CreateOrUpdateCalendarRecordsBatch";
        }
    }
}
