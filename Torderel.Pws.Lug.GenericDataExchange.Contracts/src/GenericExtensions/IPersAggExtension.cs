namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

using System;

using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;

using System.Collections.Generic;

/// <summary>
/// Interne Schnittstelle zur Erweiterung von PersonalAggregationen um die domänenspezifische Funktionalität.
/// </summary>
public interface IPersAggExtension
{
    #region Properties
    /// <summary>
    /// Gets the client setting class id this extension extends.
    /// </summary>
    /// <value>The client setting settingGroup id.</value>
    int ClassId { get; }

    /// <summary>
    /// Gets a collection of integers saying which PWS API versions this extension supports.
    /// </summary>
    /// <value>The supported API versions.</value>
    IEnumerable<int> ApiVersions { get; }

    #endregion

    #region Methods
    /// <summary>
    /// Creates a select filter.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="filterId">The filter id.</param>
    /// <param name="defaultCreateFilter">The default filter.</param>
    /// <returns>the custom select filter</returns>
    string CreateSelectFilter(IExecutionContext context, string filterId, Func<string> defaultCreateFilter);

    /// <summary>
    /// Creates a select filter (for sub persAggs only).
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="currentHandle">The current handle</param>
    /// <param name="defaultCreateFilterSubPersAgg">The default filter (for sub persAggs only)</param>
    /// <returns>the custom select filter (for sub persAggs only)</returns>
    string CreateSelectFilterSubPersAgg(IExecutionContext context, IPersAggHandle currentHandle, Func<string> defaultCreateFilterSubPersAgg);

    /// <summary>
    /// Befores the create new PersAgg handle.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="parameter">The parameter.</param>
    void BeforeCreateNewPersAggHandle(IExecutionContext context, BeforeCreateNewPersAggHandleParams parameter);

    /// <summary>
    /// Afters the create new PersAgg handle.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="handle">The handle.</param>
    void AfterCreateNewPersAggHandle(IExecutionContext context, IPersAggHandle handle);

    /// <summary>
    /// Gets the custom enum like client setting value.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="fieldId">The field id.</param>
    /// <param name="propertyValue">The property value.</param>
    /// <returns>the custom mapped enum like value</returns>
    string GetEnumLikeClientSetting(IExecutionContext context, int fieldId, string propertyValue);

    /// <summary>
    /// Determines whether [is enum like client setting] [the specified context].
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="fieldId">The field id.</param>
    /// <param name="propertyValue">The property value.</param>
    /// <returns>indicator wheter this is a enum like client setting or not</returns>
    bool IsEnumLikeClientSetting(IExecutionContext context, int fieldId, object propertyValue);
    #endregion
}
