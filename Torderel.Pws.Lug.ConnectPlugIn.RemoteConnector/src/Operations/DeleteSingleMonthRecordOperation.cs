/*
 * Maps DELETE requests for one month record, in v1 and v2, to the three productivity steps and
 * then the month-record delete step. No result type is declared.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// As in the month-record create route, the slash closes the first literal; joined, the
    /// template is "clients/{client-id}/month-records/{month-record-id}".
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v1",
        "clients/{client-id}/"
        + "month-records/{month-record-id}")]
    [OperationContract(
        OperationMethod.DELETE,
        "hr",
        "v2",
        "clients/{client-id}/"
        + "month-records/{month-record-id}")]
    public sealed class DeleteSingleMonthRecordOperation :
        SingleResourceOperation
    {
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
            // Only this final name differs from the single month-record create operation, which
            // ends in the create-or-update step instead.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".DeleteSteps.DeleteMonthRecord";
        }
    }
}
