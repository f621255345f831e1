/*
 * Declares a remote step that deletes one hourly wage through the generic delete subject, using
 * data paths, client and employee from the export and the wage from the import.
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
	[MandatoryInput( typeof( HourlyWage ), InputMode.FromImport )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteHourlyWage" )]
	public class DeleteHourlyWageProcessStep : PwsRemoteProcessStep
	{
		/// <summary>
		/// A typo in this literal is not caught at compile time, so keep it identical to the
		/// subject's full type name.
		/// </summary>
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete";
	}
}
