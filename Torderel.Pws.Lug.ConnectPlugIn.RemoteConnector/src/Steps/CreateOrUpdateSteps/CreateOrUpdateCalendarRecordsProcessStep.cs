/*
 * Declares a remote step that creates or updates calendar records through the generic write
 * subject, with data paths and client from the export and one CalendarRecord from the import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
	/// <summary>
	/// Like its batch counterpart, this step lists no Employee input, so it works at client level.
	/// </summary>
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( CalendarRecord ), InputMode.FromImport )]
	[Output( typeof( CalendarRecord ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecords" )]
	public class CreateOrUpdateCalendarRecordsProcessStep : PwsRemoteProcessStep
	{
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
	}
}
