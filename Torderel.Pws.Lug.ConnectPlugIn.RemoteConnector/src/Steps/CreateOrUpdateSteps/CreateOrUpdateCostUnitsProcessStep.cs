/*
 * Declares a remote step that creates or updates a cost unit through the generic write subject,
 * with data paths and client from the export and the cost unit from the import.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
	/// <summary>
	/// No Employee input is listed, so cost units are written with client-level context only.
	/// </summary>
	[CLSCompliant( false )]
	[MandatoryInput( typeof( DataPathList ), InputMode.FromExport )]
	[MandatoryInput( typeof( Client ), InputMode.FromExport )]
	[MandatoryInput( typeof( CostUnit ), InputMode.FromImport )]
	[Output( typeof( CostUnit ) )]
	[WorkItem( "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCostUnits" )]
	public class CreateOrUpdateCostUnitsProcessStep : PwsRemoteProcessStep
	{
		public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
	}
}
