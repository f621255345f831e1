/*
 * Serves API version 1 batch requests. Messages raised while a batch element is processed get a
 * 1-based "[#n]" prefix. The batch result is built by reflection as a new instance of the
 * requested type, with its BatchList array filled in order from the result list. Unlike version 2,
 * messages are not collected per element and results are not split into succeeded and failed.
 */
namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using GenericDataExchange.Contracts;
    using GenericDataExchange.Contracts.Exceptions;
    using GenericDataExchange.Contracts.GenericExtensions;
    using Contracts;
    using GeneralConstants = Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants;

    internal class ApiVersion1DataProviderExtension : EmptyDataProviderExtension
    {
        public override IEnumerable<int> ApiVersions
        {
            get { return new[] { 1 }; }
        }

        public override Message OnCreateMessage(IExecutionContext context, Message message)
        {
            Contracts.Arg.NotNull(nameof(context), context);
            Contracts.Arg.NotNull(nameof(message), message);

            if (context[GenericDataExchange.Contracts.GeneralConstants.BatchExecutionKeys.BatchExecutionContextKey] is IBatchExecutionContext batchContext && batchContext.BatchObjectIndex >= 0)
            {
                // BatchObjectIndex 0 turns "text" into "[#1] text".
                message.Description = string.Format(CultureInfo.InvariantCulture, "[#{0}] {1}", batchContext.BatchObjectIndex + 1, message.Description);
            }

            return base.OnCreateMessage(context, message);
        }

        public override object CreateBatchResult(IExecutionContext context, Type batchObjectType)
        {
            Contracts.Arg.NotNull(nameof(context), context);

            if (batchObjectType == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidBatchObjectType);
            }

            // batchObjectType needs a public parameterless constructor, or
            // Activator.CreateInstance throws.
            var batchResponse = Activator.CreateInstance(batchObjectType);

            if (batchResponse == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidBatchObjectType);
            }

            // The response type must expose a public property named exactly BatchList whose type
            // is an array. Any other shape is rejected with InvalidBatchList.
            PropertyInfo batchListProperty = batchResponse.GetType().GetProperty("BatchList");

            if (batchListProperty == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidBatchList);
            }

            if (!batchListProperty.PropertyType.IsArray)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidBatchList);
            }

            Type batchListElementType = batchListProperty.PropertyType.GetElementType();

            if (batchListElementType == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidBatchList);
            }

            // The array takes the property's element type, so Array.Copy succeeds only if every
            // result object can be assigned to that type; otherwise it throws.
            Array batchListArray = Array.CreateInstance(batchListElementType, context.ResultList.Count);

            Array.Copy(context.ResultList.ToArray(), batchListArray, context.ResultList.Count);

            batchListProperty.SetValue(batchResponse, batchListArray);

            // the resource requires an id element
            batchResponse.SetId("1");

            return batchResponse;
        }
    }
}
