/*
 * Registers GET for the employment periods of one employee, addressed by both {client-id} and
 * {employee-id}, under v1 and v2. It declares EmploymentPeriod as the list element type. The usual
 * three shared step names precede a final employment-period read.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/employees/{employee-id}/employment-periods
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v1",
        "clients/{client-id}/employees/{employee-id}/employment-periods")]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v2",
        "clients/{client-id}/employees/{employee-id}/employment-periods")]
    public sealed class ReadEmploymentPeriodListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // Each list element is an EmploymentPeriod; the list is scoped to the employee in
                // the route.
                return typeof(EmploymentPeriod);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Yielded lazily and in order, these names are identical to every other operation's
            // first three.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This read step is the only name specific to employment periods.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmploymentPeriods";
        }
    }
}
