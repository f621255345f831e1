/*
 * Registers GET clients/{client-id}/reasons-for-absence for v1 and v2 and returns ReasonForAbsence
 * items. The items come from the shared three-step prefix plus one read step. The route segment
 * and the step name both use the plural "reasons", while the type name is singular.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Operationsklasse für den Endpunkt GET clients/{client-id}/reasons-for-absence
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v1",
        "clients/{client-id}/reasons-for-absence")]
    [OperationContract(Torderel.Connect.Contracts.Rest.Operations.OperationMethod.Get,
        "hr",
        "v2",
        "clients/{client-id}/reasons-for-absence")]
    public sealed class ReadReasonForAbsenceListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType
        {
            get
            {
                // This is the element type of the list; note the singular type name against the
                // plural route.
                return typeof(ReasonForAbsence);
            }
        }

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // This is the shared prefix, unchanged from every other operation in this group.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The step name uses the plural ReadReasonsForAbsence; keep that spelling, since the
            // string is not compiler-checked.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadReasonsForAbsence";
        }
    }
}
