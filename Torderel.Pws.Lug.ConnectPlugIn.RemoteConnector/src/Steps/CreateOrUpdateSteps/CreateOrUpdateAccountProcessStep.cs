/*
 * Declares a remote step that creates or updates an employee's account through the generic write
 * subject, with data paths, client and employee from the export and the account from the import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
	/// <summary>
	/// Account is listed both as imported input and as output, so the step takes one account and
	/// declares one account as its result.
	/// </summary>
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( Employee ), InputMode.FromExport )]
	[MandatoryInput( typeof( Account ), InputMode.FromImport )]
	[Output( typeof( Account ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAccount" )]
	public class CreateOrUpdateAccountProcessStep : PwsRemoteProcessStep
	{
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
	}
}
