/*
 * Maps PUT requests on a client's employee-groups/{employee-group-id} route, in v1 and v2, to the
 * three productivity steps and then the employee-group create-or-update step. An EmployeeGroup is
 * the expected result and is written to the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Joined, the template reads "clients/{client-id}/employee-groups/{employee-group-id}"; the v1
    /// and v2 contracts differ only in the version argument.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.PUT,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/employee-groups/{employee-group-id}")]
    [OperationContract(
        OperationMethod.PUT,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/employee-groups/{employee-group-id}")]
    public sealed class CreateSingleEmployeeGroupOperation :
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
                return typeof(EmployeeGroup);
            }
        }

        /// <summary>
        /// Because this is an iterator, the method runs no code until it is enumerated; it then
        /// yields the four names one by one in the order written, again on every enumeration.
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
                          + ".CreateOrUpdateSteps.CreateOrUpdateEmployeeGroups";
        }
    }
}
