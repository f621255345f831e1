/*
 * Declares a remote step that deletes one employment period through the generic delete subject,
 * with data paths, client and employee taken from the export and the period itself from the
 * import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps
{
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( Employee ), InputMode.FromExport )]
	[MandatoryInput( typeof( EmploymentPeriod ), InputMode.FromImport )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteEmploymentPeriod" )]
	public class DeleteEmploymentPeriodProcessStep : PwsRemoteProcessStep
	{
		/// <summary>
		/// The subject is named by a plain string, so the compiler does not check it against any
		/// type; the other delete steps here return the same value.
		/// </summary>
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete";
	}
}
