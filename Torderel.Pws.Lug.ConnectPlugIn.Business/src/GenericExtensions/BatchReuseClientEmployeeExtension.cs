/*
 * Lets batch writes reuse the Client and Employee hierarchy objects from one batch list element to
 * the next instead of selecting them again each time. Two slots in the batch context hold the
 * cached objects. Before each element's hierarchy is built, any cached objects are put into its
 * data tree. After the build, both slots are overwritten with that element's objects. A failed
 * element clears both slots, and derived classes clear the employee slot when the personnel number
 * changes.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Version2;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// Base class for a BusinessObjectExtension that provides extensions for batch lists processing for write action for entities with a plain Client/Employee composite path (used to avoid re-selection of the same context object each time for each batchlist element).
    /// </summary>
    internal abstract class BatchReuseClientEmployeeExtension : BusinessObjectExtensionBase
    {
        /// <summary>
        /// Slot indexes into the batch context, used by every member here, including the protected
        /// reset helper.
        /// </summary>
        private const int ClientObjectIndex = 0;

        private const int EmployeeObjectIndex = 1;
        
        /// <inheritdoc />
        public override void OnBatchListElementException(IBatchExecutionContext batchContext, object batchListElement, LugException exception)
        {
            Arg.NotNull(nameof(batchContext), batchContext);
            // Both slots are cleared after a failed element, so the next element builds its own
            // client and employee.
            batchContext[ClientObjectIndex] = null;
            batchContext[EmployeeObjectIndex] = null;
        }

        /// <inheritdoc />
        public override void BeforeBuildupPrimaryBusinessHierarchyForBatchListElement(IBatchExecutionContext batchContext, IExecutionContext batchListElementContext)
        {
            Arg.NotNull(nameof(batchContext), batchContext);
            Arg.NotNull(nameof(batchListElementContext), batchListElementContext);
            // On the first element, or after a reset, a slot is null and the normal selection
            // takes place.
            if (batchContext[ClientObjectIndex] != null)
            {
                // reuse the client object for the following context object(s)
                batchListElementContext.DataTree.ReplaceBusinessObjectHierarchyElementByType(typeof(Client), batchContext[ClientObjectIndex]);
            }

            if (batchContext[EmployeeObjectIndex] != null)
            {
                // reuse the employee object for the following context object(s)
                batchListElementContext.DataTree.ReplaceBusinessObjectHierarchyElementByType(typeof(Employee), batchContext[EmployeeObjectIndex]);
            }
        }

        /// <inheritdoc />
        public override void AfterBuildupPrimaryBusinessHierarchyForBatchListElement(IBatchExecutionContext batchContext, IExecutionContext batchListElementContext)
        {
            Arg.NotNull(nameof(batchContext), batchContext);
            Arg.NotNull(nameof(batchListElementContext), batchListElementContext);
            // Store the client and employee objects for reuse by later context objects
            batchContext[ClientObjectIndex] = batchListElementContext.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Client));
            batchContext[EmployeeObjectIndex] = batchListElementContext.DataTree.GetBusinessObjectHierarchyElementByType(typeof(Employee));
        }

        /// <summary>
        /// The comparison is exact, with no zero trimming. For cached id 100: personnel number 100
        /// keeps the employee, while 200 or 0100 clears it. The client slot is never touched here.
        /// </summary>
        protected static void ResetEmployeeObjectOnNewPersonnelNumber(IBatchExecutionContext batchContext, string personnelNumber)
        {
            if (personnelNumber != batchContext[EmployeeObjectIndex]?.FilterId)
            {
                batchContext[EmployeeObjectIndex] = null;
            }
        }
    }
}
