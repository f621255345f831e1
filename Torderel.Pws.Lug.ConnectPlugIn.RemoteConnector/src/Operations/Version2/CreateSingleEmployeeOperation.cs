/*
 * Declares the v2-only POST endpoint that creates a new employee under a client and reports an
 * Employee as its result. Its step list shares the three leading productivity steps with every
 * other operation and ends in a create step from the Version2.CreateSteps namespace, not a
 * create-or-update step.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.Version2
{
    /// <summary>
    /// The route ends in a fixed new-employee segment with no employee-id placeholder, and only a
    /// v2 route is registered, alongside the ApiVersion(2) marker.
    /// </summary>
    [CLSCompliant(false)]
    [ApiVersion(2)]
    [OperationContract(OperationMethod.Post, "hr", "v2", "clients/{client-id}/new-employee")]
    public sealed class CreateSingleEmployeeOperation : SingleResourceOperation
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
                return typeof(Employee);
            }
        }

        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This is the only step here taken from Steps.Version2.CreateSteps; every other
            // operation ends in a create-or-update step.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.CreateSteps.CreateEmployeeProcessStep";
        }
    }
}
