/*
 * Base class for data provider extensions. Subclasses must supply ApiVersions and may override the
 * two hooks. By default the message passes through unchanged and no batch result object is
 * produced.
 */
using System;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions
{
	/// <summary>
	/// Empty implementation for all implementation of IDataProviderExtension.
	/// Use this base class to override required methods only.
	/// </summary>
	[PublicAPI]
	public abstract class EmptyDataProviderExtension : IDataProviderExtension
	{
		/// <summary>
		/// Must be overriden by inheriting classes.
		/// </summary>
		/// <value><see cref="IDataProviderExtension.ApiVersions"/></value>
		public abstract IEnumerable<int> ApiVersions
		{
			// Abstract, so every concrete data provider extension must declare its API versions;
			// nothing here checks the sequence for null or duplicates.
			get;
		}

		/// <summary>
		/// Default implementation returns message unaltered.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="message"><see cref="Message"/></param>
		/// <returns><see cref="IDataProviderExtension.OnCreateMessage"/></returns>
		public virtual Message OnCreateMessage(IExecutionContext context, Message message)
		{
			// Returning the same instance keeps any Id, severity or exception already set on it,
			// and null in gives null out.
			return message;
		}

		/// <summary>
		/// Default implementation returns null.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="batchObjectType"><see cref="Type"/></param>
		/// <returns><see cref="IDataProviderExtension.CreateBatchResult"/></returns>
		public virtual object CreateBatchResult(IExecutionContext context, Type batchObjectType)
		{
			// Both arguments are ignored, and the result is null for every batchObjectType.
			return null;
		}
	}
}
