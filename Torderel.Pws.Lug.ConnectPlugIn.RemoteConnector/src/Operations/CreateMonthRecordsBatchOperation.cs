/*
 * Maps a POST on the hr v1 month-records-list route to four named process steps ending in the
 * month-record batch write. It expects a MonthRecordsBatch as its result and writes that object to
 * the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Only a v1 contract is declared for this batch route.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/month-records-list")]
    public sealed class CreateMonthRecordsBatchOperation :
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
                return typeof(MonthRecordsBatch);
            }
        }

        /// <summary>
        /// The first three names are the same in every operation in this group; only the last one
        /// selects the record-specific write, here the month batch.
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
                          + ".CreateOrUpdateSteps.CreateOrUpdateMonthRecordsBatch";
        }
    }
}
