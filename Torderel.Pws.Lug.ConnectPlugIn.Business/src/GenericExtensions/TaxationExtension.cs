/*
 * Ties tax records to their employee. After the ID in the body is checked against the employee ID,
 * the Employee element's filter ID is moved onto a new taxation element. That element replaces the
 * existing one, and the Employee element is removed from the graph.
 */
using System;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
  /// <summary>
  ///   This class allow us to manipulate data that for us to a Taxation
  /// </summary>
  internal sealed class TaxationExtension : BusinessObjectExtensionBase
  {
    #region Public Properties

    /// <inheritdoc />
    public override Type BusinessObjectType => typeof( Taxation );

    #endregion

    #region Public Methods

    /// <inheritdoc />
    public override void OnCompleteContextGraph( IExecutionContext context )
    {
      Arg.NotNull( nameof( context ),
                   context );

      this.CompareIdFromBodyWithEmployeeId( context );

      // FilterId is read without a null check, so an Employee element must be present in the
      // graph.
      string employeeId = context.DataTree
                                 .GetContextGraphElementByType( typeof( Employee ) )
                                 .FilterId;

      // The ID was captured above, so removing the Employee element here loses nothing.
      context.DataTree.RemoveContextGraphElementByType( typeof( Employee ) );

      IContextGraphElement contextGraphElement
        = context.DataTree
                 .BuildNewContextGraphElement( this.BusinessObjectType, employeeId );

      context.DataTree.ReplaceContextGraphElementByType( this.BusinessObjectType,
                                                         contextGraphElement );
    }

    #endregion
  }
}
