/*
 * Declares a remote step that creates or updates a batch of calendar records through the generic
 * batch write subject, with data paths and client from the export and the batch from the import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( CalendarRecordsBatch ), InputMode.FromImport )]
	[Output( typeof( CalendarRecordsBatch ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecordsBatch" )]
	public class CreateOrUpdateCalendarRecordsBatchProcessStep : PwsRemoteProcessStep
	{
		/// <summary>
		/// This is the only step here using the batch subject; the single-record variant takes one
		/// CalendarRecord through GenericWrite.
		/// </summary>
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericBatchWrite";
	}
}
