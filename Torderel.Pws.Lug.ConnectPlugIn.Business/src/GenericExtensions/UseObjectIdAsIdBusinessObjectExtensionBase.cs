/*
 * Shortens a data transfer object's ID to its last 12 characters without leading zeros, then adds
 * the object straight to the result list.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
  internal abstract class UseObjectIdAsIdBusinessObjectExtensionBase : BusinessObjectExtensionBase
  {
    #region Public Methods

    /// <inheritdoc />
    public override void OnDataTransferObjectCreated( IExecutionContext context,
                                                      object            dataTransferObject )
    {
      Arg.NotNull( nameof( context ),
                   context );

      string id = dataTransferObject.GetId();
      // For example, "000000004711" becomes "4711", and an all-zero tail becomes empty. A null ID
      // stays null. An ID shorter than 12 characters throws ArgumentOutOfRangeException.
      dataTransferObject.SetId( id?.Substring( id.Length - 12, 12 ).TrimStart( '0' ) );

      context.ResultList.Add( dataTransferObject );
    }

    #endregion
  }
}
