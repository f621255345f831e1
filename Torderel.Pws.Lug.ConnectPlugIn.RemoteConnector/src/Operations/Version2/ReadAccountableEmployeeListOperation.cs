/*
 * Declares the version 2 GET endpoint that lists the accountable employees of one client. Unlike
 * the other operations, it derives from ListResourceOperation.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    // ExpectedResultType names AccountableEmployee, the same type as the single read, not a
    // collection type.
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v2", "clients/{client-id}/accountable-employees")]
    [ApiVersion(2)]
#pragma warning disable CS3006 // Typ ist mit CLS inkompatibel
    public sealed class ReadAccountableEmployeeListOperation : ListResourceOperation
#pragma warning restore CS3006 // Typ ist mit CLS inkompatibel
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(AccountableEmployee);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // ReadAccountableEmployees is also the final step of
            // ReadSingleAccountableEmployeeOperation. The list and single reads differ only in
            // base class and route.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadAccountableEmployees";
        }
    }
}
