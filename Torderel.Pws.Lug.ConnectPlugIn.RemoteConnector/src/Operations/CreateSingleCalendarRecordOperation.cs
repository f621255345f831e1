/*
 * Maps POST requests on the calendar-records route, under both v1 and v2 of the hr API, to the
 * same four-step chain, which ends in the calendar-record create-or-update step. A single
 * CalendarRecord is the expected result, and it is written to the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// The two contracts differ only in the version argument, so both versions share this class's
    /// step list and result type.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v1",
        "clients/{client-id}/calendar-records")]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v2",
        "clients/{client-id}/calendar-records")]
    public sealed class CreateSingleCalendarRecordOperation :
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
                return typeof(CalendarRecord);
            }
        }

        /// <summary>
        /// Compared with the batch operation, only the last name changes: it targets the per-record
        /// calendar step instead of the batch step.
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
                          + ".CreateOrUpdateSteps.CreateOrUpdateCalendarRecords";
        }
    }
}
