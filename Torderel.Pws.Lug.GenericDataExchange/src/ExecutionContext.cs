/*
 * Holds the state one data-exchange run shares: item heap, results list, execution mode, optional
 * reference date, metadata tree, message handler and a string-keyed bag for extra values. The
 * constructor wires up helpers that receive this context, such as the extensions facade,
 * business-object hierarchy and data tree. It also creates a fresh CIEL main service, whose setter
 * builds the DataAccessService facade around it. Messages go to the caller's handler with a flag
 * that says whether to resume after errors. Reading ReferenceDate requires the run to have been
 * given one.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.GenericDataExchange.Facades;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal sealed class ExecutionContext : IExecutionContext
    {
        /// <summary>
        /// Free-form values keyed by string; the extensions facade, for example, reads its batch
        /// context under the key "BatchExecutionContext".
        /// </summary>
        private readonly IDictionary<string , object> customAttributes = new Dictionary<string , object>();
        private readonly DateTime? referenceDate;
        private CDLCIEL_MainService cielMainService;

        public ExecutionContext
        (
            int apiVersion ,
            ProductivityInfo productivityInfo ,
            ExecutionModes executionMode ,
            bool isUncompleteObjectForUpdateAllowed ,
            DateTime? referenceDate ,
            IItemHeap itemHeap ,
            GenericExtensionsCollection genericExtensionsCollection ,
            StimMetaGroup stimMetaTree ,
            Action<Message , bool> messageHandler
        )
        {
            this.ItemHeap = itemHeap;
            this.ExtensionsFacade = new GenericExtensionsFacade(this , genericExtensionsCollection);
            this.ResultList = new DataProviderResultList();

            this.ApiVersion = apiVersion;
            this.ExecutionMode = executionMode;
            this.IsUncompleteObjectForUpdateAllowed = isUncompleteObjectForUpdateAllowed;
            this.referenceDate = referenceDate;
            this.StimMetaTree = stimMetaTree;
            this.ContextGraph = new ContextGraph();
            // Assigning through the property rather than the field also creates DataAccessService;
            // setting the field directly would leave that facade null.
            this.CielMainService = CDLCIEL_MainService.CreateInstance();
            // At this point MessageHandler, ProductivityInfo, TypesToRemoveFromItemHeap and
            // DataTree are still unset, so anything the hierarchy reads from the context while it
            // is being built sees null for them.
            this.BusinessObjectHierarchy = new BusinessObjectHierarchy(this);
            this.MessageHandler = messageHandler;
            this.ProductivityInfo = productivityInfo;
            this.TypesToRemoveFromItemHeap = new List<Type>();
            this.DataTree = new DataTreeFacade(this);
        }

        public IItemHeap ItemHeap { get; }

        public object this[string key]
        {
            get
            {
                // A missing key yields null instead of throwing, so a null result cannot tell an
                // absent key from a stored null; the setter adds or overwrites.
                if (!this.customAttributes.TryGetValue(key , out object attribute))
                {
                    return null;
                }

                return attribute;
            }

            set
            {
                this.customAttributes[key] = value;
            }
        }

        public IDataProviderResultList ResultList { get; }

        public int ApiVersion { get; }

        public ExecutionModes ExecutionMode { get; private set; }

        public bool IsUncompleteObjectForUpdateAllowed { get; private set; }

        public DateTime ReferenceDate
        {
            get
            {
                // No default is supplied: when the constructor got null, every read throws a
                // ConceptualException.
                if (this.referenceDate == null)
                {
                    throw new ConceptualException(GeneralConstants.Messages.ReferenceDateMissing);
                }

                return (DateTime) this.referenceDate;
            }
        }

        public IAttributesToWriteContainer AttributesToWriteContainer { get; set; }

        public Action<Message , bool> MessageHandler { get; }

        public ProductivityInfo ProductivityInfo { get; }

        public IDataAccessService DataAccessService { get; private set; }

        public IDataTree DataTree { get; }

        public void HandleMessage(Message message)
        {
            this.HandleMessage(message , false);
        }

        public void HandleMessageAndResume(Message message)
        {
            this.HandleMessage(message , true);
        }

        public ICollection<Type> TypesToRemoveFromItemHeap { get; }

        public void GatherTypesToRemoveFromItemHeap()
        {
            // Collects the data type of every hierarchy element in hierarchy order; the target is
            // a list, so calling this twice adds each type a second time.
            for (var i = 0; i < this.BusinessObjectHierarchy.Count(); ++i)
            {
                this.TypesToRemoveFromItemHeap.Add(this.BusinessObjectHierarchy.GetElementAt(i).DataType);
            }
        }

        public void HandleMessage(Message message , bool resumeExecutionDespiteErrors)
        {
            // With no handler the message is dropped without any error.
            this.MessageHandler?.Invoke(message , resumeExecutionDespiteErrors);
        }

        public void HandleMessages(IEnumerable<Message> messages)
        {
            if (this.MessageHandler != null && messages != null)
            {
                foreach (var message in messages)
                {
                    // Every message in the sequence is sent with resume set to false, unlike
                    // HandleMessageAndResume.
                    this.MessageHandler(message , false);
                }
            }
        }

        internal void ChangeExecutionMode(ExecutionModes executionMode)
        {
            this.ExecutionMode = executionMode;
        }

        public GenericExtensionsFacade ExtensionsFacade { get; }

        public ContextGraph ContextGraph { get; }

        public BusinessObjectHierarchy BusinessObjectHierarchy { get; }

        public ValueDictionary ValueDictionary { set; get; }

        public StimMetaGroup StimMetaTree { get; }

        public CDLCIEL_MainService CielMainService
        {
            get => this.cielMainService;

            set
            {
                this.cielMainService = value;
                // Each assignment replaces DataAccessService, so the facade always wraps the
                // service held at that moment.
                this.DataAccessService = new CielMainServiceFacade(this.cielMainService);
            }
        }
    }
}
