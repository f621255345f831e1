/*
 * Reads data for a request. PreExecute builds the context graph from the target item and notifies
 * extensions. DoExecute builds the business object hierarchy, records the item heap types to drop
 * and walks the selected rows of the target element, creating a data transfer object for each row.
 * PostExecute drops the recorded types and stores the result list on the item heap.
 */
using System.Linq;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

namespace Torderel.Pws.Lug.GenericDataExchange.DataProviders
{
    /// <summary>
    /// LUG DataReader
    /// </summary>
    internal sealed class DataReader : DataProviderBase
    {
        /// <summary>
        /// DataReader constructor initializes object provider and wrap provider properties
        /// </summary>
        public DataReader(ILugEnvironment lugEnvironment) : base(lugEnvironment)
        {
        }

        /// <summary>
        /// Fills the context description.
        /// </summary>
        protected override void PreExecute()
        {
            ExecutionContext.ContextGraph.FillContextGraph(ExecutionContext.ItemHeap.TargetItem);
            foreach (ContextGraphElement contextGraphElement in ExecutionContext.ContextGraph.ToList()) // use temp list since ContextGraph could be modified inside the foreach
            {
                ExecutionContext.ExtensionsFacade.OnCompleteContextGraph(contextGraphElement.DataType);
            }
        }

        /// <summary>
        /// Does all the work: 
        /// - create the business object hierarchy
        /// - parse the business object hierarchy and do the CIEL call
        /// - remove read entries from the item heap
        /// </summary>
        /// <remarks>
        /// The creation of the DTO is forwarded to the post execute method
        /// </remarks>
        protected override void DoExecute()
        {
            ExecutionContext.BusinessObjectHierarchy.InitPrimaryBusinessObjectHierarchy();
            ExecutionContext.BusinessObjectHierarchy.BuildUpPrimaryBusinessObjectHierarchy();
            // The types are gathered before the rows are walked, but they are removed only in
            // PostExecute.
            ExecutionContext.GatherTypesToRemoveFromItemHeap();

            CollectAndStoreResults();
        }        

        /// <summary>
        /// Removes processed data and stores the result object(s) on the item heap
        /// </summary>
        protected override void PostExecute()
        {
            ExecutionContext.ItemHeap.RemoveItems(ExecutionContext.TypesToRemoveFromItemHeap);

            // store the result list
            StoreResultsOnItemHeap(ExecutionContext.ResultList);
        }

        /// <summary>
        /// Collects all entries in the business object hierarchy and stores them inside the result list
        /// </summary>
        private void CollectAndStoreResults()
        {
            BusinessObjectHierarchyElement rootElement = ExecutionContext.BusinessObjectHierarchy.GetTargetElement();

            // Called once for the root element type before the loop, not once per row.
            ExecutionContext.ExtensionsFacade.BeforeStoreBusinessObject(rootElement.DataType);

            int returncode;
            // One pass per selected row: sub-lists are rebuilt, a data transfer object is created
            // for the current row and extensions are notified, then SelectNext advances, and any
            // return code other than WRAP_CIEL_OK stops the loop.
            do
            {
                ExecutionContext.BusinessObjectHierarchy.CreateSubBusinessHierarchyObjectLists();

                var dataTransferObject = CreateDataTransferObject(ExecutionContext);

                ExecutionContext.ExtensionsFacade.OnDataTransferObjectCreated(rootElement.DataType, dataTransferObject);

                // When the root element has no handle, a FieldId of 5001 and an empty FilterId,
                // SelectNext is not called and the loop runs exactly once.
                if (rootElement.PersAggHandle == null && rootElement.FieldId == 5001 && rootElement.FilterId == "")
                {
                    returncode = CIELDefines.WRAP_CIEL_EOF;
                }
                else
                {
                    returncode = ExecutionContext.CielMainService.SelectNext(rootElement.PersAggHandle);
                }
            }
            while (returncode == CIELDefines.WRAP_CIEL_OK);

            if (returncode != CIELDefines.WRAP_CIEL_EOF)
            {
                throw new TechnicalException(GeneralConstants.Messages.CannotReadObject(rootElement.DataType.Name));
            }
        }
    }
}
