/*
 * Declares the hooks a data provider add-on offers: it can extend a message while it is being
 * created, state which API versions it supports, and create the result object used for batch
 * processing.
 */
namespace Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

using System.Collections.Generic;

/// <summary>
/// CreateBatchResult returns a plain object, so the caller must know which concrete type to expect
/// for the given batchObjectType.
/// </summary>
public interface IDataProviderExtension
{
    /// <summary>
    /// If the method is called it signals to you that a new message is currently created.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="message">The message that is being created.</param>
    /// <returns>The extended message.</returns>
    Message OnCreateMessage(IExecutionContext context, Message message);       

    /// <summary>
    /// Gets the supported API versions.
    /// </summary>
    /// <value>The API versions.</value>
    IEnumerable<int> ApiVersions { get; }

    /// <summary>
    /// Creates a result list for batch processing.
    /// </summary>
    /// <param name="context">The context.</param>
    /// <param name="batchObjectType">Type of the batch object.</param>
    /// <returns>a new batch result object</returns>
    object CreateBatchResult(IExecutionContext context, System.Type batchObjectType);
}
