/*
 * Links private insurance records to their employee. On completing the context graph, it checks
 * the ID in the body against the employee ID. For delete runs, it then puts a fresh private
 * insurance element with an empty filter ID in place of the old one. When a data transfer object
 * is created, it stamps the object with the Employee element's filter ID and passes it to the base
 * hook.
 */
using System;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
  /// <summary>
  ///   This class allow us to manipulate data that for a Private Insurance
  /// </summary>
  internal sealed class PrivateInsuranceExtension : BusinessObjectExtensionBase
  {
    #region Public Properties

    /// <inheritdoc />
    public override Type BusinessObjectType => typeof( PrivateInsurance );

    #endregion

    #region Public Methods

    /// <inheritdoc />
    public override void OnCompleteContextGraph( IExecutionContext context )
    {
      Arg.NotNull( nameof( context ),
                   context );

      this.CompareIdFromBodyWithEmployeeId( context );

      // ExecutionMode is tested as flags, so any mode that includes Delete, alone or combined with
      // others, takes this branch.
      if( ( context.ExecutionMode & ExecutionMode.Delete ) != 0 )
      {
        // The replacement element is built with an empty filter ID rather than the employee's ID.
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

      // An object of any other type returns here without reaching the base hook, so it is not
      // passed on.
      if( !( dataTransferObject is PrivateInsurance privateInsuranceDTO ) )
      {
        return;
      }

      // The null-conditional gives null when the graph has no Employee element, and the next check
      // then returns.
      string employeeId = context.DataTree
                                 .GetContextGraphElementByType( typeof( Employee ) )
                                 ?.FilterId;

      // Without an employee ID the object is dropped: the base hook is never called.
      if( string.IsNullOrEmpty( employeeId ) )
      {
        return;
      }

      privateInsuranceDTO.Id = employeeId;

      base.OnDataTransferObjectCreated( context,
                                        dataTransferObject );
    }

    #endregion
  }
}
