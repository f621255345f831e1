using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    /// <summary>
    /// Liest die Stundenlohnzeiträume pro angeforderten Mandanten und Abrechnungspaket aus dem Remote Datenzugriff-Namespace
    /// </summary>
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.Mandatory)]
    [MandatoryInput(typeof(Client), InputMode.Mandatory)]
    [MandatoryInput(typeof(Employee), InputMode.Mandatory)]
    [MandatoryInput(typeof(HourlyWage), InputMode.Readonly)]
    [Output(typeof(HourlyWage))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadHourlyWages")]
    public class ReadHourlyWagesProcessStep : PwsRemoteProcessStep
    {
        #region IRemoteProcessStep Members

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";

        #endregion
    }
}
