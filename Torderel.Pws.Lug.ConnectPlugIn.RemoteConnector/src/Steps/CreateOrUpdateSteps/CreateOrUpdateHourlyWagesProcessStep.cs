/*
 * Declares a remote step that creates or updates an hourly wage, with data paths, client and
 * employee from the export and the wage from the import.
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
	[MandatoryInput( typeof( HourlyWage ), InputMode.FromImport )]
	[Output( typeof( HourlyWage ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateHourlyWages" )]
	public class CreateOrUpdateHourlyWagesProcessStep : PwsRemoteProcessStep
	{
		/// <summary>
		/// Unlike every other write step here, this one names GenericWriteAllowCreate instead of
		/// GenericWrite, so hourly wages go to a different business subject.
		/// </summary>
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";
	}
}
