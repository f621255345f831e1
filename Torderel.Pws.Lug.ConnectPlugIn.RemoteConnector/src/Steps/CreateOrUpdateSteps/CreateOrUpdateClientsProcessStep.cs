/*
 * Declares a remote step that creates or updates a client through the generic write subject, with
 * data paths taken from the export.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
	/// <summary>
	/// Client is the imported item here rather than export context as in every other step, and it
	/// is also the declared output.
	/// </summary>
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromImport )]
	[Output( typeof( Client ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateClients" )]
	public class CreateOrUpdateClientsProcessStep : PwsRemoteProcessStep
	{
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
	}
}
