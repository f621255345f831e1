/*
 * Links vacation entitlement records to their employee and supplies the year they are determined
 * for. Delete runs get a fresh graph element with an empty filter ID. Created data transfer
 * objects are stamped with the Employee element's filter ID before the base hook sees them. For
 * read or update runs, the value dictionary gains the reference date's year, stored as text.
 */
using System;
using System.Globalization;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
  /// <summary>
  ///   This class allow us to manipule data that for Vacation Entitlement
  /// </summary>
  internal sealed class VacationEntitlementExtension : BusinessObjectExtensionBase
  {
    #region Public Properties

    /// <inheritdoc />
    public override Type BusinessObjectType => typeof( VacationEntitlement );

    #endregion

    #region Public Methods

    /// <inheritdoc />
    public override void OnCompleteContextGraph( IExecutionContext context )
    {
      Arg.NotNull( nameof( context ),
                   context );

      this.CompareIdFromBodyWithEmployeeId( context );

      // ExecutionMode is tested as flags, so any mode that includes Delete takes this branch.
      if( ( context.ExecutionMode & ExecutionMode.Delete ) != 0 )
      {
        context.DataTree.ReplaceContextGraphElementByType( this.BusinessObjectType,
                                                           context.DataTree
                                                                  .BuildNewContextGraphElement( this.BusinessObjectType,
                                                                                                string.Empty ) );
      }
    }

    /// <inheritdoc />
    public override void OnDataTransferObjectCreated( IExecutionContext context,
                                                      object            dataTransferObject )
    {
      Arg.NotNull( nameof( context ),
                   context );

      // An object of any other type returns without reaching the base hook, so it is not passed
      // on.
      if( !( dataTransferObject is VacationEntitlement vacationEntitlementDTO ) )
      {
        return;
      }

      string employeeId = context.DataTree
                                 .GetContextGraphElementByType( typeof( Employee ) )
                                 ?.FilterId;

      // A graph with no Employee element, or an empty filter ID, drops the object here.
      if( string.IsNullOrEmpty( employeeId ) )
      {
        return;
      }

      vacationEntitlementDTO.Id = employeeId;

      base.OnDataTransferObjectCreated( context,
                                        dataTransferObject );
    }

    /// <inheritdoc />
    public override void OnCompleteValueDictionary( IExecutionContext context )
    {
      Arg.NotNull( nameof( context ),
                   context );

      if( ( context.ExecutionMode & ( ExecutionMode.Read | ExecutionMode.Update ) ) != ExecutionMode.Unknown )
      {
        // Only the year part of the reference date is used.
        int year = context.ReferenceDate.Year;

        // Invariant culture keeps the year as plain digits, with no grouping separators from the
        // local culture.
        context.DataTree
               .AddToValueDictionary( (int)BusFields.VacationEntitlementDetermYear,
                                      year.ToString( CultureInfo.InvariantCulture ),
                                      "Anzeigejahr" );
      }
    }

    #endregion
  }
}
