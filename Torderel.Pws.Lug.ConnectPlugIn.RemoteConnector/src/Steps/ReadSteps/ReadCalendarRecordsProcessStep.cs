/*
 * Declares a remote read of calendar records at client level: it needs the requested DataPathList
 * and Client, but no Employee, passes all CalendarRecord contents to its input and outputs
 * CalendarRecord.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCalendarRecords")]
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList), InputMode.RequestedContents)]
    [MandatoryInput(typeof(Client), InputMode.RequestedContents)]
    [MandatoryInput(typeof(CalendarRecord), InputMode.AllToInput)]
    [Output(typeof(CalendarRecord))]
    public class ReadCalendarRecordsProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// Shared generic-read subject; the attributes above carry what is specific to calendar
        /// records.
        /// </summary>
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
    }
}
