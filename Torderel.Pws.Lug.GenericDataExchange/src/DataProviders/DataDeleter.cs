/*
 * Deletes the rows addressed by a request. PreExecute builds the context graph from the target
 * item and notifies extensions once per graph element. DoExecute builds the business object
 * hierarchy, notifies extensions once per hierarchy element, deletes every selected row of the
 * target element in one transaction and records which item heap types to drop. PostExecute then
 * drops those types.
 */
using System.Linq;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

namespace Torderel.Pws.Lug.GenericDataExchange.DataProviders
{
    /// <summary>
    /// LUG Delete data provider
    /// </summary>
    internal sealed class DataDeleter : DataProviderBase
    {
        /// <summary>
        /// DataDeleter constructor.
        /// </summary>
        public DataDeleter(ILugEnvironment lugEnvironment) : base(lugEnvironment)
        {
        }

        /// <summary>
        /// Fills the context description.
        /// </summary>
        protected override void PreExecute()
        {
            ExecutionContext.ContextGraph.FillContextGraph(ExecutionContext.ItemHeap.TargetItem);
            // Iterates over a snapshot taken by ToList, so extensions may change the graph during
            // the notifications.
            foreach (ContextGraphElement contextGraphElement in ExecutionContext.ContextGraph.ToList())
            {
                ExecutionContext.ExtensionsFacade.OnCompleteContextGraph(contextGraphElement.DataType);
            }
        }

        /// <summary>
        /// Does all the work: 
        /// - create the business object hierarchy
        /// - parse the business object hierarchy and do the CIEL call
        /// - remove read entries from the item heap
        /// - create the dto and return it.
        /// </summary>
        protected override void DoExecute()
        {
            ExecutionContext.BusinessObjectHierarchy.InitPrimaryBusinessObjectHierarchy();
            ExecutionContext.BusinessObjectHierarchy.BuildUpPrimaryBusinessObjectHierarchy();
            foreach (BusinessObjectHierarchyElement businessObjectHierarchyElement in ExecutionContext.BusinessObjectHierarchy)
            {
                ExecutionContext.ExtensionsFacade.OnCompleteBusinessHierarchy(businessObjectHierarchyElement.DataType);
            }
            DeletePersAgg(ExecutionContext);
            ExecutionContext.GatherTypesToRemoveFromItemHeap();
        }

        /// <summary>
        /// Removes processed data.
        /// </summary>
        protected override void PostExecute()
        {
            ExecutionContext.ItemHeap.RemoveItems(ExecutionContext.TypesToRemoveFromItemHeap);
        }

        /// <summary>
        /// Executes the delete cycle
        /// </summary>
        /// <param name="executionContext">the execution context to use</param>
        private static void DeletePersAgg(ExecutionContext executionContext)
        {
            BusinessObjectHierarchyElement firstRow = executionContext.BusinessObjectHierarchy.GetTargetElement();

            // All deletes for the request happen inside one OMTransaction; a failed delete throws
            // before EndTransaction, so in that case the transaction is only disposed, never
            // ended.
            using (OMTransaction transaction = OMTransaction.CreateInstance())
            {
                transaction.BeginTransaction();

                int returncode;
                // The current row is deleted before SelectNext moves on, so at least one Delete is
                // always attempted. With three selected rows the sequence is Delete, SelectNext,
                // Delete, SelectNext, Delete, SelectNext, and that last SelectNext, returning
                // anything but WRAP_CIEL_OK, ends the loop; anything but WRAP_CIEL_EOF then fails
                // the delete before the transaction ends.
                do
                {
                    returncode = executionContext.CielMainService.Delete(firstRow.PersAggHandle);
                    if (returncode != CIELDefines.WRAP_CIEL_OK)
                    {
                        throw new ConceptualException(GeneralConstants.Messages.DeleteUnsuccessful);
                    }

                    returncode = executionContext.CielMainService.SelectNext(firstRow.PersAggHandle);
                }
                while (returncode == CIELDefines.WRAP_CIEL_OK);

                if (returncode != CIELDefines.WRAP_CIEL_EOF)
                {
                    throw new ConceptualException(GeneralConstants.Messages.DeleteUnsuccessful);
                }

                transaction.EndTransaction();
            }
        }
    }
}
