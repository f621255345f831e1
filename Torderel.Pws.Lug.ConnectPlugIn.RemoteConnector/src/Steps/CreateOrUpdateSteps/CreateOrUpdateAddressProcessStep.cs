/*
 * Declares a remote step that creates or updates an employee's address through the generic write
 * subject, with data paths, client and employee from the export and the address from the import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
	/// <summary>
	/// The work item key is the namespace plus the class name without its suffix: for this class,
	/// "...CreateOrUpdateSteps.CreateOrUpdateAddress".
	/// </summary>
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( Employee ), InputMode.FromExport )]
	[MandatoryInput( typeof( Address ), InputMode.FromImport )]
	[Output( typeof( Address ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAddress" )]
	public class CreateOrUpdateAddressProcessStep : PwsRemoteProcessStep
	{
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
	}
}
