/*
 * Declares a remote step that creates or updates an employment period through the generic write
 * subject, with data paths, client and employee from the export and the period from the import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
	/// <summary>
	/// The work item key is a literal that does not follow the namespace: it contains ReadSteps,
	/// while the class sits in CreateOrUpdateSteps.
	/// </summary>
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( Employee ), InputMode.FromExport )]
	[MandatoryInput( typeof( EmploymentPeriod ), InputMode.FromImport )]
	[Output( typeof( EmploymentPeriod ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateEmploymentPeriods" )]
	public class CreateOrUpdateEmploymentPeriodsProcessStep : PwsRemoteProcessStep
	{
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
	}
}
