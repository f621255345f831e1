/*
 * Declares the version 2 GET endpoint for the individual data below one personal data record of
 * one employee of one client, with IndividualData as the result type.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    // The route takes three identifiers, client-id, employee-id and personal-data-id, the deepest
    // nesting among these operations. All three must be present in the path for the template to
    // match.
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/employees/{employee-id}/personal-data/{personal-data-id}/individual-data")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class ReadSingleIndividualDataOperation : SingleResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(IndividualData);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // ReadIndividualData follows the shared steps like the other reads do. The step list
            // itself does not show how the three route ids reach this step.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadIndividualData";
        }
    }
}
