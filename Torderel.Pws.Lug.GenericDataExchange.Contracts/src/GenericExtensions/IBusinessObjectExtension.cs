namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

using System;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using System.Collections.Generic;

/// <summary>
/// Interne Schnittstelle zur Erweiterung von Geschäftsobjekten um die domänenspezifische Funktionalität.
/// </summary>
[CLSCompliant(false)]
public interface IBusinessObjectExtension
{
    /// <summary>
    /// Gets the type (e.g. typeof(Person)) of the business object this extension extends.
    /// </summary>
    /// <value>The type of the business object.</value>
    Type BusinessObjectType { get; }

    /// <summary>
    /// Gets a collection of types (e.g. typeof(Person), typeof(PersAGG)) of business objects this extension extends.
    /// </summary>
    /// <value>The types of the business objects.</value>
    IEnumerable<Type> BusinessObjectTypes { get; }

    /// <summary>
    /// Gets or sets the business object version major component. (Mutable stateful object; property needed for code generation)
    /// </summary>
    int BusinessObjectVersion { get; set; }

    /// <summary>
    /// Gets called after a data virtualization object (DVO) has been filled with all extended attribute values.
    /// </summary>
    /// <param name="context">The context in which the method is called.</param>
    void OnCompleteValueDictionary(IExecutionContext context);

    /// <summary>
    /// Gets called after a data virtualization object (DVO) has been bootstrapped with all its uncompleted associated neighbor DVOs.
    /// </summary>
    /// <param name="context">The context in which the method is called.</param>
    void OnCompleteContextGraph(IExecutionContext context);

    /// <summary>
    /// Gets called after a data virtualization object (DVO) has been completed with associated neighbor DVOs.
    /// By default (primary) only 2 levels are build up. So this method is called for the DVO and its associations.
    /// If association path was created (e.G. long: valueDictionary) this method gets called for these DVOs, too.
    /// </summary>
    /// <param name="context">The context in which the method is called.</param>
    void OnCompleteBusinessHierarchy(IExecutionContext context);

    /// <summary>
    /// Gets called whenever the data virtualization layer recognizes a property setter being called.
    /// (This method being called means a property having a 'fieldID' relation within a xsd-file!) 
    /// This enables you to compute additional business logic within the key word property setter.
    /// </summary>
    /// <param name="context">The DVO's context.</param>
    /// <param name="propertyFieldId">The property field id.</param>
    /// <param name="value">The value set.</param>
    /// <returns>The value set or a value defined within an extension</returns>
    object OnSetProperty(IExecutionContext context, int propertyFieldId, object value);

    /// <summary>
    /// Gets called after a business domain object has been created.
    /// (One is usually able to set a state related to the DVO at this call.)
    /// </summary>
    /// <param name="context">The context in which the method is called.</param>
    /// <param name="dto">The created DTO</param>
    void OnDataTransferObjectCreated(IExecutionContext context, object dto);

    /// <summary>
    /// Called before a business object gets stored..
    /// </summary>
    /// <param name="context">The context that is currently stored.</param>
    void BeforeStoreBusinessObject(IExecutionContext context);

    /// <summary>
    /// If any batch entries are sorted (e.g. default behaviour) this method can be overwritten to create an own algorithm
    /// </summary>
    /// <param name="context">The batch context.</param>
    /// <param name="indexedList">The indexed list.</param>
    /// <returns>the sorted batch list</returns>
    IBatchList SortBatchList(IBatchExecutionContext context, IBatchList indexedList);
    
    /// <summary>
    /// If the method is called it signals to you that a new batch entry is about to be processed.
    /// </summary>
    /// <param name="context">The context of the batch.</param>
    /// <param name="batchListElement">The element that is being processed.</param>
    void BeforeProcessBatchListElement(IBatchExecutionContext context, Object batchListElement);

    /// <summary>
    /// If the method is called it signals to you that a the batch entry is invalid.
    /// </summary>
    /// <param name="batchContext">The batch context.</param>
    /// <param name="batchListElement">The batch list element.</param>
    /// <param name="exception">The exception.</param>
    void OnBatchListElementException(IBatchExecutionContext batchContext, Object batchListElement, LugException exception);
    
    /// <summary>
    /// Notify this extension that a business object of the specified batch element is about te be loaded.
    /// </summary>
    /// <param name="batchContext">The batch context containing the batch list element.</param>
    /// <param name="batchListElementContext">The batch list element experienced as DataVirtualizationObject.</param>
    void BeforeBuildupPrimaryBusinessHierarchyForBatchListElement(IBatchExecutionContext batchContext, IExecutionContext batchListElementContext);

    /// <summary>
    /// Notify this extension that a business object of the specified batch element has been loaded.
    /// </summary>
    /// <param name="batchContext">The batch context containing the batch list element.</param>
    /// <param name="batchListElementContext">The batch list element experienced as DataVirtualizationObject.</param>
    void AfterBuildupPrimaryBusinessHierarchyForBatchListElement(IBatchExecutionContext batchContext, IExecutionContext batchListElementContext);
}
