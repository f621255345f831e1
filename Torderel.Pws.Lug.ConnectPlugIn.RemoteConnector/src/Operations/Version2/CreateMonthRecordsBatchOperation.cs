/*
 * Declares the version 2 POST endpoint on clients/{client-id}/month-records-batch. Its response
 * type is BatchResponse, and ShouldWriteObjectOfExpectedTypeToResponse is fixed to true, so that
 * object goes into the response body. The class holds no state. Its attributes fix the method,
 * area, version and route, and GetProcessStepNames supplies the processing steps as fully
 * qualified names in a fixed order.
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
    /// This is the API operation definition for the POST of a bulk of month records.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Post, "hr", "v2", "clients/{client-id}/month-records-batch")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class CreateMonthRecordsBatchOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse { get; } = true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(BatchResponse);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The same three names open every operation here, in the same order, so only the
            // fourth name sets what a request does.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // UpdateMonthRecordsBatchOperation ends in this same step, so creating and updating a
            // month record batch differ only in the HTTP method and the batch id in the route.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateOrUpdateSteps.CreateOrUpdateMonthRecordsBatch";
        }
    }
}
