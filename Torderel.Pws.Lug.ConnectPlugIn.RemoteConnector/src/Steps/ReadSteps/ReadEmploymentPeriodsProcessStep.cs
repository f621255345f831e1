using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    /// <summary>
    /// Liest die Beschäftigungszeiträume pro angeforderten Mandanten und Abrechnungspaket aus dem Remote Datenzugriff-Namespace
    /// </summary>
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.Mandatory)]
    [MandatoryInput(typeof(Client), InputMode.Mandatory)]
    [MandatoryInput(typeof(Employee), InputMode.Mandatory)]
    [MandatoryInput(typeof(EmploymentPeriod), InputMode.Readonly)]
    [Output(typeof(EmploymentPeriod))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmploymentPeriods")]
    public class ReadEmploymentPeriodsProcessStep : PwsRemoteProcessStep
    {
        #region IRemoteProcessStep Members

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";

        #endregion
    }
}
