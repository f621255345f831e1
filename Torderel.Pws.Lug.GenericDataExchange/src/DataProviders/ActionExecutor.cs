/*
 * Runs one named business action. PreExecute reads the action name from a
 * BusinessActionExecutorParameter on the item heap, DoExecute passes that name to the extensions
 * facade, and PostExecute clears the gathered item heap types and stores the result list.
 * PreExecute must run first, because it alone sets businessActionName.
 */
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;

namespace Torderel.Pws.Lug.GenericDataExchange.DataProviders
{
    /// <summary>
    /// Executor for business actions from the add-in. 
    /// It uses the common execution context.
    /// </summary>
    internal sealed class ActionExecutor : DataProviderBase
    {
        /// <summary>
        /// The business action name to execute.
        /// </summary>
        private string businessActionName;

        /// <summary>
        /// Business action executor constructor.
        /// </summary>
        /// <param name="lugEnvironment">Lug environment</param>
        public ActionExecutor(ILugEnvironment lugEnvironment) : base(lugEnvironment)
        {
        }

        /// <summary>
        /// Initializes all helper objects and data that are needed for all executions.
        /// </summary>
        protected override void PreExecute()
        {
            var businessActionParameter = ExecutionContext.ItemHeap.GetItem<BusinessActionExecutorParameter>();
            // Without the parameter there is no action name, so the request stops here with a
            // TechnicalException.
            if (businessActionParameter == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.ItemNotOnItemHeap(typeof(BusinessActionExecutorParameter).Name));
            }

            businessActionName = businessActionParameter.ActionToExecute;
        }

        /// <summary>
        /// Does all the work: 
        /// </summary>
        protected override void DoExecute()
        {
            ExecutionContext.ExtensionsFacade.ExecuteBusinessAction(businessActionName);
        }

        /// <summary>
        /// Puts the data transfer object on the item heap and clears all slip areas.
        /// </summary>
        protected override void PostExecute()
        {
            // Clears the types listed in TypesToRemoveFromItemHeap first, then places the
            // ResultList entries on the heap.
            ExecutionContext.ItemHeap.RemoveItems(ExecutionContext.TypesToRemoveFromItemHeap);

            StoreResultsOnItemHeap(ExecutionContext.ResultList);
        }        
    }
}
