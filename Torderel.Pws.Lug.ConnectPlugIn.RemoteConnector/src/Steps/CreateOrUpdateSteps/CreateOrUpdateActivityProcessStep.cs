/*
 * Declares a remote step that creates or updates an employee's activity through the generic write
 * subject, with data paths, client and employee from the export and the activity from the import.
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
	[MandatoryInput( typeof( Employee ), InputMode.FromExport )]
	[MandatoryInput( typeof( Activity ), InputMode.FromImport )]
	[Output( typeof( Activity ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateActivity" )]
	public class CreateOrUpdateActivityProcessStep : PwsRemoteProcessStep
	{
		/// <summary>
		/// Same subject as the other single-record write steps; these classes differ only in their
		/// attributes, not in code.
		/// </summary>
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
	}
}
