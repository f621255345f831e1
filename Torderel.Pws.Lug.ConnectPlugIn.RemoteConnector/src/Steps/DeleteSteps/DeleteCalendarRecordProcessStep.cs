using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps
{
    /// <summary>
    /// Löscht eine Kalenderverbuchung für eine Abrechnungsapket für einen Mandanten im Namespace des Remote Datenzugriffs
    /// </summary>
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.Mandatory)]
    [MandatoryInput(typeof(Client), InputMode.Mandatory)]
    [MandatoryInput(typeof(CalendarRecord), InputMode.Readonly)]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteCalendarRecord")]
    public class DeleteCalendarRecordProcessStep : PwsRemoteProcessStep
    {
        #region IRemoteProcessStep Members

        /// <summary>
        /// <inheritdoc />
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete";

        #endregion
    }
}
