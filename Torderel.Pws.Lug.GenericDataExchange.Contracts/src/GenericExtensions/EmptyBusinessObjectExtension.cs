/*
 * Base class for business object extensions that gives every IBusinessObjectExtension hook a
 * default, so a subclass overrides only BusinessObjectType and the hooks it needs. Most hooks do
 * nothing. The value-shaping hooks return their input unchanged, and OnDataTransferObjectCreated
 * adds the created object to the context's result list. The batch hooks take an
 * IBatchExecutionContext alongside or instead of the per-element IExecutionContext.
 * OnBatchListElementException receives the LugException raised for a single element.
 */
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions
{
	/// <summary>
	/// Empty implementation for all implementation of IBusinessObjectExtension.
	/// Use this base class to override required methods only.
	/// </summary>
	[CLSCompliant(false)]
	[PublicAPI]
	public abstract class EmptyBusinessObjectExtension : IBusinessObjectExtension
	{
		/// <summary>
		/// Must be overriden by inheriting classes.
		/// </summary>
		/// <value><see cref="IBusinessObjectExtension.BusinessObjectType"/></value>
		public abstract Type BusinessObjectType
		{
			// Abstract, so each concrete extension must state the single type it serves.
			get;
		}

		/// <summary>
		/// May be overriden by inheriting classes.
		/// Default implementation does return null.
		/// </summary>
		/// <value><see cref="IBusinessObjectExtension.BusinessObjectTypes"/></value>
		public virtual IEnumerable<Type> BusinessObjectTypes
		{
			get
			{
				// A subclass that does not override this reports null rather than an empty
				// sequence.
				return null;
			}
		}

		/// <summary>
		/// Sets the version of the LUG enrties Business Object
		/// </summary>
		/// <value>The business object version</value>
		public int BusinessObjectVersion
		{
			// Plain read-write auto-property that starts at 0. None of the default hooks read it,
			// so its meaning comes entirely from whoever sets and reads it.
			get;
			set;
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		public virtual void OnCompleteValueDictionary(IExecutionContext context)
		{
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		public virtual void OnCompleteContextGraph(IExecutionContext context)
		{
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		public virtual void OnCompleteBusinessHierarchy(IExecutionContext context)
		{
		}

		/// <summary>
		/// Default implementation returns value unaltered.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="propertyFieldId"><see cref="int"/></param>
		/// <param name="value"><see cref="object"/></param>
		/// <returns><see cref="IBusinessObjectExtension.OnSetProperty"/></returns>
		public virtual object OnSetProperty(IExecutionContext context, int propertyFieldId, object value)
		{
			// Returns value exactly as given, null included, for every propertyFieldId.
			return value;
		}

		/// <summary>
		/// Default implementation adds <paramref name="dto"/> to <see cref="IExecutionContext.ResultList"/>.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="dto"><see cref="Object"/></param>
		public virtual void OnDataTransferObjectCreated(IExecutionContext context, object dto)
		{
			// The null-conditional operators make this a no-op when context or its ResultList is
			// null. An override that does not call the base and does not add the dto itself leaves
			// it out of ResultList.
			context?.ResultList?.Add(dto);
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		public virtual void BeforeStoreBusinessObject(IExecutionContext context)
		{
		}

		/// <summary>
		/// Default implementation returns <paramref name="indexedList"/> unaltered.
		/// </summary>
		/// <param name="context"><see cref="IBatchExecutionContext"/></param>
		/// <param name="indexedList"><see cref="IBatchList"/></param>
		/// <returns><see cref="IBatchList"/></returns>
		public virtual IBatchList SortBatchList(IBatchExecutionContext context, IBatchList indexedList)
		{
			// Keeps the order in which the list arrived. An override can instead return
			// indexedList.OrderBy with a key built from each element and its int position, since
			// IBatchList.OrderBy passes both to the selector.
			return indexedList;
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="context"><see cref="IBatchExecutionContext"/></param>
		/// <param name="batchListElement"><see cref="object"/></param>
		public virtual void BeforeProcessBatchListElement(IBatchExecutionContext context, object batchListElement)
		{
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="batchContext"><see cref="IBatchExecutionContext"/></param>
		/// <param name="batchListElement"><see cref="object"/></param>
		/// <param name="exception"><see cref="LugException"/></param>
		public virtual void OnBatchListElementException(IBatchExecutionContext batchContext, object batchListElement, LugException exception)
		{
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="batchContext"><see cref="IBatchExecutionContext"/></param>
		/// <param name="batchListElementContext"><see cref="IExecutionContext"/></param>
		public virtual void BeforeBuildupPrimaryBusinessHierarchyForBatchListElement(IBatchExecutionContext batchContext, IExecutionContext batchListElementContext)
		{
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="batchContext"><see cref="IBatchExecutionContext"/></param>
		/// <param name="batchListElementContext"><see cref="IExecutionContext"/></param>
		public virtual void AfterBuildupPrimaryBusinessHierarchyForBatchListElement(IBatchExecutionContext batchContext, IExecutionContext batchListElementContext)
		{
		}
	}
}
