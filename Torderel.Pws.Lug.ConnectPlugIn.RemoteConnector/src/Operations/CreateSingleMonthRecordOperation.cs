/*
 * Maps POST requests on a client's month-records route, in v1 and v2, to the three productivity
 * steps and then the per-record month create-or-update step. A single MonthRecord is the expected
 * result, and it is written to the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Here the slash ends the first literal instead of starting the second, but the joined
    /// template is still "clients/{client-id}/month-records".
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v1",
        "clients/{client-id}/"
        + "month-records")]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v2",
        "clients/{client-id}/"
        + "month-records")]
    public sealed class CreateSingleMonthRecordOperation :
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
                return typeof(MonthRecord);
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
            // This operation differs from the month batch operation only in this last name and in
            // expecting a MonthRecord instead of a MonthRecordsBatch.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps"
                          + ".CreateOrUpdateSteps.CreateOrUpdateMonthRecords";
        }
    }
}
