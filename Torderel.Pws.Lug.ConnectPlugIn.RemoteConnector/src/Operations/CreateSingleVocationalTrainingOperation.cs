/*
 * Maps POST requests on an employee's vocational-trainings route, in v1 and v2, to the three
 * productivity steps and then a vocational-training create-or-update step. It expects a
 * VocationalTraining, which is written to the response.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations
{
    /// <summary>
    /// Joined, the template is "clients/{client-id}/employees/{employee-id}/vocational-trainings",
    /// so the client id and employee id come from the path.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v1",
        "clients/{client-id}"
        + "/employees/{employee-id}/vocational-trainings")]
    [OperationContract(
        OperationMethod.POST,
        "hr",
        "v2",
        "clients/{client-id}"
        + "/employees/{employee-id}/vocational-trainings")]
    public sealed class CreateSingleVocationalTrainingOperation :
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
                return typeof(VocationalTraining);
            }
        }

        /// <summary>
        /// The three leading names are identical across all operations here, so a change to that
        /// shared prefix has to be made in each operation class.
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
                          + ".ReadSteps.CreateOrUpdateVocationalTrainings";
        }
    }
}
