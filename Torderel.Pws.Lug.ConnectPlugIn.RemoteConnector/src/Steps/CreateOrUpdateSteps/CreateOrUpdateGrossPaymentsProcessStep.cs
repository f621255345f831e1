/*
 * Declares a remote step that creates or updates a gross payment through the generic write
 * subject, with data paths, client and employee from the export and the payment from the import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
	/// <summary>
	/// As in the employment period step, the key's ReadSteps segment differs from the
	/// CreateOrUpdateSteps namespace; the two strings are set independently.
	/// </summary>
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( Employee ), InputMode.FromExport )]
	[MandatoryInput( typeof( GrossPayment ), InputMode.FromImport )]
	[Output( typeof( GrossPayment ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateGrossPayments" )]
	public class CreateOrUpdateGrossPaymentsProcessStep : PwsRemoteProcessStep
	{
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
	}
}
