/*
 * Defines the remote step that reads financial accounting records of one client through
 * GenericRead. It requires one DataPathList and one Client, and it lists FinancialAccounting, a
 * Version2 contract type, both as a mandatory multiple input and as the declared output.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps
{
    [MandatoryInput(typeof(DataPathList), InputMode.Single)]
    [MandatoryInput(typeof(Client), InputMode.Single)]
    [MandatoryInput(typeof(FinancialAccounting), InputMode.Multiple)]
    [Output(typeof(FinancialAccounting))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.Version2.ReadSteps.ReadFinancialAccounting")]
    [CLSCompliant(false)]
    public class ReadFinancialAccountingProcessStep : PwsRemoteProcessStep
    {
        #region Overrides of ProcessStep

        public override string BusinessSubjectTypeRef
        {
            get => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
        }

        #endregion
    }
}
