/*
 * Provides a default for every extension hook, so a subclass overrides only the ones it needs and
 * must still name its BusinessObjectType. Most hooks do nothing. OnSetProperty and SortBatchList
 * return their input. OnDataTransferObjectCreated adds the object to the result list.
 * BusinessObjectTypes defaults to null and BusinessObjectVersion is a plain settable property. A
 * subclass that overrides OnDataTransferObjectCreated without calling this default has to add the
 * object to the result list itself.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions
{
  /// <inheritdoc />
  [ CLSCompliant( false ) ]
  public abstract class EmptyBusinessObjectExtension : IBusinessObjectExtension
  {
    #region IBusinessObjectExtension

    /// <inheritdoc />
    public abstract Type BusinessObjectType { get; }

    /// <inheritdoc />
    public virtual IEnumerable<Type> BusinessObjectTypes => null;

    /// <inheritdoc />
    public int BusinessObjectVersion { get; set; }

    /// <inheritdoc />
    public virtual void OnCompleteValueDictionary( IExecutionContext context ) { }

    /// <inheritdoc />
    public virtual void OnCompleteContextGraph( IExecutionContext context ) { }

    /// <inheritdoc />
    public virtual void OnCompleteBusinessHierarchy( IExecutionContext context ) { }

    /// <inheritdoc />
    public virtual object OnSetProperty( IExecutionContext context,
                                         int               propertyFieldId,
                                         object            value )
    {
      // Returning the value unchanged lets a subclass handle only some field IDs and fall back
      // here for the rest.
      return value;
    }

    /// <inheritdoc />
    public virtual void OnDataTransferObjectCreated( IExecutionContext context,
                                                     object            dto )
    {
      // The null-conditionals mean a null context, or a context with no result list, silently
      // drops the object instead of throwing.
      context?.ResultList?.Add( dto );
    }

    /// <inheritdoc />
    public virtual void BeforeStoreBusinessObject( IExecutionContext context ) { }

    /// <inheritdoc />
    public virtual IBatchList SortBatchList( IBatchExecutionContext context,
                                             IBatchList             indexedList )
    {
      // The same list instance is returned, so the incoming order is kept.
      return indexedList;
    }

    /// <inheritdoc />
    public virtual void BeforeProcessBatchListElement( IBatchExecutionContext context,
                                                       object                 batchListElement ) { }

    /// <inheritdoc />
    public virtual void OnBatchListElementException( IBatchExecutionContext batchContext,
                                                     object                 batchListElement,
                                                     LugException           exception ) { }

    /// <inheritdoc />
    public virtual void BeforeBuildupPrimaryBusinessHierarchyForBatchListElement( IBatchExecutionContext batchContext,
                                                                                  IExecutionContext      batchListElementContext ) { }

    /// <inheritdoc />
    public virtual void AfterBuildupPrimaryBusinessHierarchyForBatchListElement( IBatchExecutionContext batchContext,
                                                                                 IExecutionContext      batchListElementContext ) { }

    #endregion
  }
}
