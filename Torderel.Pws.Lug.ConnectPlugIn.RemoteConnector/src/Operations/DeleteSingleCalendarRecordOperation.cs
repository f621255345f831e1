/*
 * Maps DELETE requests for one calendar record, in v1 and v2, to the three productivity steps
 * followed by the calendar-record delete step. It declares no result type and leaves the
 * response-writing property at the base class's value.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/calendar-records/{calendar-record-id}")]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/calendar-records/{calendar-record-id}")]
    public sealed class DeleteSingleCalendarRecordOperation :
        SingleResourceOperation
    {
        /// <summary>
        /// Returning null means no result object type is declared for this operation, unlike the
        /// create operations, which each name one.
        /// </summary>
        public override Type ExpectedResultType
        {
            get
            {
                return null;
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
            // This delete step is the only name that differs from the calendar create operations.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".DeleteSteps.DeleteCalendarRecord";
        }
    }
}
