/*
 * Declares a remote step that deletes one gross payment through the generic delete subject; data
 * paths, client and employee come from the export, and the payment comes from the import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps
{
	/// <summary>
	/// No Output attribute is declared, unlike the create-or-update steps, which each list their
	/// written record type as output.
	/// </summary>
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( Employee ), InputMode.FromExport )]
	[MandatoryInput( typeof( GrossPayment ), InputMode.FromImport )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteGrossPayment" )]
	public class DeleteGrossPaymentProcessStep : PwsRemoteProcessStep
	{
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete";
	}
}
