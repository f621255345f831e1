/*
 * Declares the version 2 GET endpoint that reads the financial accounting of one client, with
 * FinancialAccounting as the result type. It runs the three shared steps and then one read step.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    // ShouldWriteObjectOfExpectedTypeToResponse is not overridden here, unlike in the batch and
    // cost center or cost unit writes, so whatever SingleResourceOperation returns for it applies.
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/financial-accounting")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class ReadSingleFinancialAccountingOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(FinancialAccounting);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This step comes from the ReadSteps group, while the write operations end in
            // CreateOrUpdateSteps or DeleteSteps.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadFinancialAccounting";
        }
    }
}
