/*
 * Defines the remote step that reads individual data below one employee's personal data, through
 * GenericRead. Beyond single DataPathList and Client inputs, it requires a single Employee and a
 * single PersonalData. That makes it the only read step here scoped below client level.
 * IndividualData is both the multiple input and the output.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps
{
    /// <summary>
    /// PersonalData is declared Single here, while the personal data write step takes it as
    /// Multiple.
    /// </summary>
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(Employee), InputMode.Single)]
    [MandatoryInput(typeof(PersonalData), InputMode.Single)]
    [MandatoryInput(typeof(IndividualData), InputMode.Multiple)]
    [Output(typeof(IndividualData))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadIndividualData")]
    [CLSCompliant(false)]
    public class ReadIndividualDataProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
        }

        #endregion
    }
}
