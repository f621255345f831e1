/*
 * Writes every element of a request's BatchList array as if it were a single write request,
 * reusing the DataWriter steps for each element. PreExecute takes the array out of the target item
 * by reflection. DoExecute lets an extension reorder the elements, then makes each one the target
 * item, runs the base PreExecute and DoExecute on it, and records a LugException against that
 * element instead of aborting. BatchObjectIndex is shared through the execution context and the
 * result list indexer; it names the original element a result belongs to, and it is -1 outside
 * element processing.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

namespace Torderel.Pws.Lug.GenericDataExchange.DataProviders
{
    /// <summary>
    /// Executor for batch operations. Its work is based on the DataWriter.
    /// </summary>
    internal sealed class BatchDataWriter : DataWriter
    {
        /// <summary>
        /// Context of the batch operation.
        /// </summary>
        private BatchExecutionContext batchExecutionContext;
        
        /// <summary>
        /// The batch list.
        /// </summary>
        private object[] batchList;

        /// <summary>
        /// The real type of the Batch object bring passed to the CIEL service.
        /// </summary>
        private Type batchObjectType;

        /// <summary>
        /// Constructor. Initializes all necessary variables.
        /// </summary>
        /// <param name="lugEnvironment">LUG environment</param>
        public BatchDataWriter(ILugEnvironment lugEnvironment) : base(lugEnvironment, false)
        {
        }

        /// <summary>
        /// Initializes helper objects, e.g. the current execution context and does basic validation
        /// </summary>
        protected override void PreExecute()
        {
            // Created here so each run starts with a fresh index and size;
            // ExecutionContextInitialized must come after this line because it publishes this
            // object.
            batchExecutionContext = new BatchExecutionContext { BatchObjectIndex = -1 };
            ExecutionContextInitialized();

            // A request that does not name BatchList among the attributes to write is a conceptual
            // error; a target type lacking the property or holding no array is a technical one.
            if (!ExecutionContext.AttributesToWriteContainer.AttributesToWrite.Contains("BatchList"))
            {
                throw new ConceptualException(GeneralConstants.Messages.MissingField("BatchList"));
            }

            var requestObject = ExecutionContext.ItemHeap.TargetItem;

            // get the batch object
            batchObjectType = requestObject.GetType();
            var propertyInfo = batchObjectType.GetProperty("BatchList");
            if (propertyInfo == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.MissingField("BatchList"));
            }
            
            // get the elements of the batch object
            batchList = propertyInfo.GetValue(requestObject) as object[];
            // The as cast yields null both for a missing value and for arrays of value types,
            // since only arrays of reference types convert to object[].
            if (batchList == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.MissingField("BatchList"));
            }

            // Takes the batch request type and the element type off the item heap before the
            // elements are put there one at a time.
            ExecutionContext.ItemHeap.RemoveItems(new[] { batchObjectType, propertyInfo.PropertyType.GetElementType() });
            batchExecutionContext.BatchListSize = batchList.Length;
        }

        /// <summary>
        /// Iterates through the list, processed each element and adds to all the result to a result list.
        /// </summary>        
        protected override void DoExecute()
        {
            if (batchList == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.MissingField("BatchList"));
            }

            // Each element is paired with its original position, so its results keep its request
            // index after sorting; e.g. elements a, b, c sorted to c, a, b still give c the index
            // 2.
            IEnumerable<Tuple<object, int>> batchListItems = batchList.Select((item, index) => new Tuple<object, int>(item, index));

            // call the extension to sort the batch items
            IBatchList sortedBatchItems = ExecutionContext.ExtensionsFacade.SortBatchList(batchObjectType, new BatchList(batchListItems));

            // process each batch item separately
            var requestObject = ExecutionContext.ItemHeap.TargetItem;
            foreach (Tuple<object, int> batchEntry in sortedBatchItems)
            {
                // transfer some values of the parent, f.e. the BusinessMandant object
                batchEntry.Item1.SetParent(requestObject.GetParent());
                // Each element becomes the target item in turn; the request object is restored
                // after the loop.
                ExecutionContext.ItemHeap.TargetItem = batchEntry.Item1;
                ExecutionContext.ItemHeap.PutItem(batchEntry.Item1);

                // transfer the properties to write
                ExecutionContext.AttributesToWriteContainer.SetPropertiesToWrite(batchEntry.Item1);

                // set the batch index
                batchExecutionContext.BatchObjectIndex = batchEntry.Item2;

                // Call the extension
                ExecutionContext.ExtensionsFacade.BeforeProcessBatchListElement(batchObjectType, batchEntry.Item1);

                //// call the method of the base class
                try
                {   
                    // The base DataWriter steps run per element inside the try, so a LugException
                    // from one element is recorded and the loop moves on. Any other exception
                    // leaves the loop, and the finally block still removes the current element
                    // from the heap.
                    base.PreExecute();
                    base.DoExecute();
                }
                catch (LugException lugException)
                {
                    // the exception will be added to the ResultList
                    HandleError(lugException);

                    // reset the CIEL service to reset the CIEL exception status
                    if (ExecutionContext.CielMainService != null)
                    {
                        // A fresh service instance replaces the old one, so the next element does
                        // not start in the exception state left by the failed one.
                        ExecutionContext.CielMainService.Dispose();
                        ExecutionContext.CielMainService = CDLCIEL_MainService.CreateInstance();
                    }


                    // Call the extension
                    ExecutionContext.ExtensionsFacade.OnBatchListElementException(batchObjectType, batchEntry.Item1, lugException);
                }
                finally 
                {                    
                    // remove the entry
                    ExecutionContext.ItemHeap.RemoveItem(batchEntry.Item1);
                }
            }

            // restore the original object
            ExecutionContext.ItemHeap.TargetItem = requestObject;
            // Reset to -1 so the result list indexer no longer points at the last processed
            // element.
            batchExecutionContext.BatchObjectIndex = -1;

            // the result list should contain some valid result
            if (ExecutionContext.ResultList.Count > 0 || batchExecutionContext.BatchListSize == 0)
            {
                // An empty BatchList counts as success; a non-empty one succeeds only if the
                // result list has at least one entry, otherwise a ConceptualException reports the
                // batch as failed.
                ExecutionContext.HandleMessage(null, true);
            }
            else
            {
                throw new ConceptualException(GeneralConstants.Messages.BatchRequestNotSuccessful);
            }
        }

        /// <summary>
        /// Puts the data transfer object on the heap and clears all slip areas.
        /// </summary>
        protected override void PostExecute()
        {
            // if there is no result item provided overwrite from the element object
            var dataTransferObject = ExecutionContext.ExtensionsFacade.CreateBatchResult(batchObjectType);
            // When the extension supplies no batch result object, nothing extra is put on the
            // heap.
            if (dataTransferObject != null)
            {
                ExecutionContext.ItemHeap.PutItem(dataTransferObject);
            }
        }

        /// <summary>
        /// Fills the new created holder objects.
        /// </summary>
        protected override void ExecutionContextInitialized()
        {
            // Publishes the batch context under the key BatchExecutionContext; through the
            // closure, the result list reads the current BatchObjectIndex each time it needs an
            // index.
            ExecutionContext["BatchExecutionContext"] = batchExecutionContext;
            ExecutionContext.ResultList.SetIndexer(() => batchExecutionContext.BatchObjectIndex);
        }

        /// <summary>
        /// Calls the Lug extensions interface before the business hierarchy is built up
        /// </summary>
        protected override void BeforeBuildUpPrimaryBusinessHierarchy()
        {            
            // These hooks replace the DataWriter ones, so extensions are told the batch type
            // rather than the element type, once for each element processed.
            ExecutionContext.ExtensionsFacade.BeforeBuildupPrimaryBusinessHierarchyForBatchListElement(batchObjectType);
        }

        /// <summary>
        /// Calls the Lug extensions interface after the business hierarchy is built up
        /// </summary>
        protected override void AfterBuildUpPrimaryBusinessHierarchy()
        {            
            ExecutionContext.ExtensionsFacade.AfterBuildupPrimaryBusinessHierarchyForBatchListElement(batchObjectType);
        }
    }
}
