/*
 * Base class for PersAgg extensions. A subclass must supply ClassId and overrides only the hooks
 * it needs. The two filter hooks receive a default filter builder as a delegate and by default
 * just invoke it, so an override can call it and adjust the text or ignore it entirely. The
 * handle-creation hooks do nothing. The enum-like client-setting hooks report no field as
 * enum-like and pass values through untouched.
 */
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using System;
using System.Collections;
using System.Collections.Generic;

using JetBrains.Annotations;

namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions
{
	/// <summary>
	/// Empty implementation for all implementation of IPersAggExtension.
	/// Use this base class to override required methods only.
	/// </summary>
	[PublicAPI]
	public abstract class EmptyPersAggExtension : IPersAggExtension
	{
		/// <summary>
		/// Must be overriden by inheriting classes.
		/// </summary>
		/// <value><see cref="IPersAggExtension.ClassId"/></value>
		public abstract int ClassId
		{
			// Abstract, so each concrete extension must name its class id; the value is not
			// validated here.
			get;
		}

		/// <summary>
		/// May be overriden by inheriting classes.
		/// Default implementation does return null.
		/// </summary>
		/// <value><see cref="IPersAggExtension.ApiVersions"/></value>
		public virtual IEnumerable<int> ApiVersions
		{
			get
			{
				// A subclass that does not override this reports null rather than an empty
				// sequence, whereas EmptyDataProviderExtension leaves ApiVersions abstract.
				return null;
			}
		}

		/// <summary>
		/// Default implementation calls <paramref name="defaultCreateFilter"/> if not null, similar to this.
		/// <code>
		/// if (defaultCreateFilter != null)
		/// {
		///     return defaultCreateFilter();
		/// }
		/// return string.Empty;
		/// </code>
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="filterId"><see cref="string"/></param>
		/// <param name="defaultCreateFilter"><see cref="Func{TResult}"/></param>
		/// <returns><see cref="IPersAggExtension.CreateSelectFilter"/></returns>
		public virtual string CreateSelectFilter(IExecutionContext context, string filterId, Func<string> defaultCreateFilter)
		{
			// A null delegate yields string.Empty; otherwise whatever the delegate returns is
			// passed on unchanged, null included, and any exception it throws propagates.
			if (defaultCreateFilter != null)
			{
				return defaultCreateFilter();
			}
			return string.Empty;
		}

		/// <summary>
		/// Default implementation calls <paramref name="defaultCreateFilterSubPersAgg"/> if not null, similar to this.
		/// <code>
		/// if (defaultCreateFilterSubPersAgg != null)
		/// {
		///     return defaultCreateFilterSubPersAgg();
		/// }
		/// return string.Empty;
		/// </code>
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="currentHandle"><see cref="IPersAggHandle"/></param>
		/// <param name="defaultCreateFilterSubPersAgg"><see cref="Func{TResult}"/></param>
		/// <returns><see cref="IPersAggExtension.CreateSelectFilterSubPersAgg"/></returns>
		public virtual string CreateSelectFilterSubPersAgg(IExecutionContext context, IPersAggHandle currentHandle, Func<string> defaultCreateFilterSubPersAgg)
		{
			// Same pattern as CreateSelectFilter; context and currentHandle are ignored, so the
			// result depends only on the delegate.
			if (defaultCreateFilterSubPersAgg != null)
			{
				return defaultCreateFilterSubPersAgg();
			}
			return string.Empty;
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="parameter"><see cref="BeforeCreateNewPersAggHandleParams"/></param>
		public virtual void BeforeCreateNewPersAggHandle(IExecutionContext context, BeforeCreateNewPersAggHandleParams parameter)
		{
		}

		/// <summary>
		/// Default implementation does nothing.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="handle"><see cref="IPersAggHandle"/></param>
		public virtual void AfterCreateNewPersAggHandle(IExecutionContext context, IPersAggHandle handle)
		{
		}

		/// <summary>
		/// Default implementation does return propertyValue.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="fieldId"><see cref="int"/></param>
		/// <param name="propertyValue"><see cref="string"/></param>
		/// <remarks>
		/// <see cref="IPersAggExtension.GetEnumLikeClientSetting"/>
		/// </remarks>
		public virtual string GetEnumLikeClientSetting(IExecutionContext context, int fieldId, string propertyValue)
		{
			// Returns propertyValue unchanged whatever fieldId and context are.
			return propertyValue;
		}

		/// <summary>
		/// Default implementation does return false.
		/// </summary>
		/// <param name="context"><see cref="IExecutionContext"/></param>
		/// <param name="fieldId"><see cref="int"/></param>
		/// <param name="propertyValue"><see cref="object"/></param>
		/// <remarks>
		/// <see cref="IPersAggExtension.IsEnumLikeClientSetting"/>
		/// </remarks>
		public virtual bool IsEnumLikeClientSetting(IExecutionContext context, int fieldId, object propertyValue)
		{
			// False for every fieldId and every propertyValue, null included.
			return false;
		}
	}
}
