/*
 * Serves API version 2 batch requests. While a batch element is processed, each message raised is
 * attached to that element and given a 1-based "[#n]" prefix. Once the batch is done,
 * CreateBatchResult reads those per-element messages back by index and sorts every element into a
 * succeeded or a failed list. Both methods read the batch execution context stored in the
 * execution context. Outside a batch, messages pass through unchanged and CreateBatchResult
 * returns null.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GenericDataExchange.Contracts;
    using GenericDataExchange.Contracts.Exceptions;
    using GenericDataExchange.Contracts.GenericExtensions;
    using LoggingWrapper;
    using Torderel.Connect.Contracts.Message;
    using System.Globalization;
    using GenericDataExchange.Contracts.ChainExtensions;
    using Contracts.Business.Version2;
    using Contracts;
    using GeneralConstants = Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants;

    internal class ApiVersion2DataProviderExtension : EmptyDataProviderExtension
    {
        /// <summary>
        /// Limits this extension to API version 2 requests.
        /// </summary>
        public override IEnumerable<int> ApiVersions
        {
            get { return new[] { 2 }; }
        }

        public override GenericDataExchange.Contracts.Message OnCreateMessage(IExecutionContext context, GenericDataExchange.Contracts.Message message)
        {
            Contracts.Arg.NotNull(nameof(context), context);
            Contracts.Arg.NotNull(nameof(message), message);

            // The message is attached and tagged only when a batch context is present and
            // BatchObjectIndex is zero or more; otherwise it is passed on unchanged.
            if (context[GenericDataExchange.Contracts.GeneralConstants.BatchExecutionKeys.BatchExecutionContextKey] is IBatchExecutionContext batchContext && batchContext.BatchObjectIndex >= 0)
            {
                batchContext.AddMessageForBatchListElement(message);

                // BatchObjectIndex is 0-based but the prefix is 1-based, so index 2 turns "Missing
                // date" into "[#3] Missing date".
                message.Description = string.Format(CultureInfo.InvariantCulture, "[#{0}] {1}", batchContext.BatchObjectIndex + 1, message.Description);
            }

            return base.OnCreateMessage(context, message);
        }

        public override object CreateBatchResult(IExecutionContext context, Type batchObjectType)
        {
            Contracts.Arg.NotNull(nameof(context), context);

            // Without a batch context there is nothing to report, so null is returned before
            // batchObjectType is checked.
            if (!(context[GenericDataExchange.Contracts.GeneralConstants.BatchExecutionKeys.BatchExecutionContextKey] is IBatchExecutionContext batchContext))
            {
                return null;
            }

            if (batchObjectType == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidBatchObjectType);
            }

            List<FailedResource> failedResource = new List<FailedResource>();

            List<SuccessfulResource> successfulResource = new List<SuccessfulResource>();

            for (int index = 0; index < batchContext.BatchListSize; index++)
            {
                // A result object without an id gets an empty Id rather than null.
                string objId = context.ResultList.GetIdOfResultObjectByIndex(index) ?? string.Empty;

                bool containsMessagesForIndex = batchContext.TryGetMessagesForBatchExecutionElement(index, out var messagesForIndex);

                // An element counts as succeeded when it raised no messages or its messages report
                // IsSuccessful. Anything else goes to the failed list.
                if (!containsMessagesForIndex || messagesForIndex.IsSuccessful)
                {
                    // Index is 1-based, which matches the "[#n]" message prefixes.
                    SuccessfulResource success = new SuccessfulResource { Id = objId, Index = index + 1 };

                    if (containsMessagesForIndex)
                    {
                        success.Items = messagesForIndex.Select(m => m.MapToProcessMessage()).ToArray();
                    }

                    successfulResource.Add(success);
                }
                else
                {
                    // The failure reason carries every mapped message, and its summary Message is
                    // the description of the last message recorded for that element.
                    failedResource.Add(
                        new FailedResource
                        {
                            Id = objId,
                            Index = index + 1,
                            Reason = new MessageContainer
                            {
                                Id = objId,
                                Messages = messagesForIndex.Select(m => m.MapToProcessMessage()).ToArray(),
                                Message = messagesForIndex.Last().Description
                            }
                        }
                   );
                }
            }

            // Empty lists are sent as null rather than as empty arrays, and the response Id is
            // always "1".
            return new BatchResponse
            {
                Id = "1",
                Succeeded = successfulResource.Count > 0 ? successfulResource.ToArray() : null,
                Failed = failedResource.Count > 0 ? failedResource.ToArray() : null
            };
        }
    }
}
