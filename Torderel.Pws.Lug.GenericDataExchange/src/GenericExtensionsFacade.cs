/*
 * Routes the engine's hook calls to optional customer extensions and falls back to standard
 * behaviour when none is registered. Extensions are looked up per class id, business-object type
 * or API version, and the latest lookup of each kind is cached, so repeated calls with the same
 * key skip the collection. When no extension exists, hooks that return a value pass the default
 * through or call the default function they were given, and void hooks do nothing. Batch hooks
 * receive a batch context read lazily from the execution context's string-keyed bag.
 */
using System;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.GenericExtensions;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal sealed class GenericExtensionsFacade
    {
        /// <summary>
        /// Filled on first use from the execution context; while nothing is stored under the key it
        /// stays null and is read again on every access.
        /// </summary>
        private BatchExecutionContext batchExecutionContext;

        private IPersAggExtension currentPersAggExtension;
        /// <summary>
        /// Starts at -1, so a first call with any other class id performs a lookup, while a first
        /// call with -1 returns the initial null without one.
        /// </summary>
        private int currentPersAggClassId;

        private IBusinessObjectExtension currentBusinessObjectExtension;
        /// <summary>
        /// Starts null, so a first call with a null type returns the null cached extension without
        /// a lookup.
        /// </summary>
        private Type currentBusinessObjectType;

        /// <summary>
        /// Starts at 0; GetDataProviderExtension returns null for versions of 0 or less before it
        /// compares against this value.
        /// </summary>
        private int currentApiVersion;

        private IDataProviderExtension currentDataProviderExtension;

        public GenericExtensionsFacade(IExecutionContext executionContext , GenericExtensionsCollection genericExtensionsCollection)
        {
            this.ExecutionContext = executionContext;
            this.GenericExtensionsCollection = genericExtensionsCollection;
            this.currentPersAggClassId = -1;
        }

        private IExecutionContext ExecutionContext { get; }

        private BatchExecutionContext BatchExecutionContext
        {
            get
            {
                if (this.batchExecutionContext == null)
                {
                    this.batchExecutionContext = this.ExecutionContext["BatchExecutionContext"] as BatchExecutionContext;
                }

                return this.batchExecutionContext;
            }
        }

        private GenericExtensionsCollection GenericExtensionsCollection { get; }

        private IPersAggExtension GetPersAggExtension(int classId)
        {
            // Only a change of class id triggers a lookup, and a null result is cached too.
            // Example: the ids 10, 10, 20, 10 cause three lookups.
            if (this.currentPersAggClassId != classId)
            {
                // With a null collection every lookup yields null, and all hooks fall back to
                // their defaults.
                this.currentPersAggExtension = this.GenericExtensionsCollection?.GetPersAggExtension(this.ExecutionContext.ApiVersion , classId);
            }

            this.currentPersAggClassId = classId;

            return this.currentPersAggExtension;
        }

        private IBusinessObjectExtension GetBusinessObjectExtension(Type businessObjectType)
        {
            if (this.currentBusinessObjectType != businessObjectType)
            {
                this.currentBusinessObjectExtension = this.GenericExtensionsCollection?.GetBusinessObjectExtension(businessObjectType);
            }

            this.currentBusinessObjectType = businessObjectType;

            return this.currentBusinessObjectExtension;
        }

        private IDataProviderExtension GetDataProviderExtension(int apiVersion)
        {
            if (apiVersion <= 0)
            {
                return null;
            }

            if (this.currentApiVersion != apiVersion)
            {
                this.currentDataProviderExtension = this.GenericExtensionsCollection?.GetDataProviderExtension(apiVersion);
            }

            this.currentApiVersion = apiVersion;

            return this.currentDataProviderExtension;
        }

        public string CreateSelectFilter(int classId , string filterId , Func<string> defaultCreateFilter)
        {
            var persAggExtension = this.GetPersAggExtension(classId);

            if (persAggExtension == null)
            {
                return defaultCreateFilter();
            }

            // The extension receives the default function and may call it, build on its result or
            // ignore it.
            return persAggExtension.CreateSelectFilter(this.ExecutionContext , filterId , defaultCreateFilter);
        }

        public string CreateSelectFilterSubPersAgg(int classId , IPersAggHandle currentHandle , Func<string> defaultCreateFilterSubPersAgg)
        {
            var persAggExtension = this.GetPersAggExtension(classId);

            if (persAggExtension == null)
            {
                return defaultCreateFilterSubPersAgg();
            }

            return persAggExtension.CreateSelectFilterSubPersAgg(this.ExecutionContext , currentHandle ,
                defaultCreateFilterSubPersAgg);
        }

        public void BeforeCreateNewPersAggHandle(int classId , BeforeCreateNewPersAggHandleParams parameter)
        {
            this.GetPersAggExtension(classId)?.BeforeCreateNewPersAggHandle(this.ExecutionContext , parameter);
        }

        public void AfterCreateNewPersAggHandle(int classId , IPersAggHandle handle)
        {
            this.GetPersAggExtension(classId)?.AfterCreateNewPersAggHandle(this.ExecutionContext , handle);
        }

        public string GetEnumLikeClientSetting(int classId , int fieldId , string propertyValue)
        {
            var persAggExtension = this.GetPersAggExtension(classId);

            if (persAggExtension == null)
            {
                return propertyValue;
            }

            // The extension decides the returned setting; without one the property value comes
            // back unchanged.
            return persAggExtension.GetEnumLikeClientSetting(this.ExecutionContext , fieldId , propertyValue);
        }

        public bool IsEnumLikeClientSetting(int classId , int fieldId , object propertyValue)
        {
            return this.GetPersAggExtension(classId)?.IsEnumLikeClientSetting(this.ExecutionContext , fieldId , propertyValue) ?? false;
        }

        public void OnCompleteValueDictionary(Type businessObjectType)
        {
            this.GetBusinessObjectExtension(businessObjectType)?.OnCompleteValueDictionary(this.ExecutionContext);
        }

        public void OnCompleteContextGraph(Type businessObjectType)
        {
            this.GetBusinessObjectExtension(businessObjectType)?.OnCompleteContextGraph(this.ExecutionContext);
        }

        public void OnCompleteBusinessHierarchy(Type businessObjectType)
        {
            this.GetBusinessObjectExtension(businessObjectType)?.OnCompleteBusinessHierarchy(this.ExecutionContext);
        }

        public object OnSetProperty(Type businessObjectType , int propertyFieldId , object value)
        {
            var businessObjectExtension = this.GetBusinessObjectExtension(businessObjectType);

            if (businessObjectExtension == null)
            {
                // Without an extension the value is written unchanged.
                return value;
            }

            return businessObjectExtension.OnSetProperty(this.ExecutionContext , propertyFieldId , value);
        }

        public void OnDataTransferObjectCreated(Type businessObjectType , object dto)
        {
            var businessObjectExtension = this.GetBusinessObjectExtension(businessObjectType);

            // An extension that handles the new object takes over storing it; only when none
            // exists is it added to ResultList directly.
            if (businessObjectExtension != null)
            {
                businessObjectExtension.OnDataTransferObjectCreated(this.ExecutionContext , dto);
            }
            else
            {
                this.ExecutionContext.ResultList.Add(dto);
            }
        }

        public void BeforeStoreBusinessObject(Type businessObjectType)
        {
            this.GetBusinessObjectExtension(businessObjectType)?.BeforeStoreBusinessObject(this.ExecutionContext);
        }

        public IBatchList SortBatchList(Type businessObjectType , IBatchList indexedList)
        {
            var businessObjectExtension = this.GetBusinessObjectExtension(businessObjectType);

            if (businessObjectExtension != null)
            {
                // The batch context passed here is null when nothing was stored under its key.
                return businessObjectExtension.SortBatchList(this.BatchExecutionContext , indexedList);
            }

            return indexedList;
        }

        public void BeforeProcessBatchListElement(Type businessObjectType , object batchListElement)
        {
            this.GetBusinessObjectExtension(businessObjectType)?.BeforeProcessBatchListElement(this.BatchExecutionContext ,
                batchListElement);
        }

        public void OnBatchListElementException(Type businessObjectType , object batchListElement ,
            LugException exception)
        {
            this.GetBusinessObjectExtension(businessObjectType)?.OnBatchListElementException(this.BatchExecutionContext , batchListElement , exception);
        }

        public void BeforeBuildupPrimaryBusinessHierarchyForBatchListElement(Type businessObjectType)
        {
            this.GetBusinessObjectExtension(businessObjectType)
                ?.BeforeBuildupPrimaryBusinessHierarchyForBatchListElement(this.BatchExecutionContext ,
                    this.ExecutionContext);
        }

        public void AfterBuildupPrimaryBusinessHierarchyForBatchListElement(Type businessObjectType)
        {
            this.GetBusinessObjectExtension(businessObjectType)
                ?.AfterBuildupPrimaryBusinessHierarchyForBatchListElement(this.BatchExecutionContext ,
                    this.ExecutionContext);
        }

        public Message OnCreateMessage(Message message)
        {
            // The context's API version is used on every call, so a version of zero or below never
            // reaches an extension and the message is returned unchanged.
            var dataProviderExtension = this.GetDataProviderExtension(this.ExecutionContext.ApiVersion);

            if (dataProviderExtension == null)
            {
                return message;
            }

            return dataProviderExtension.OnCreateMessage(this.ExecutionContext , message);
        }

        public object CreateBatchResult(Type batchObjectType)
        {
            // Returns null when no data provider extension exists.
            return this.GetDataProviderExtension(this.ExecutionContext.ApiVersion)?.CreateBatchResult(this.ExecutionContext , batchObjectType);
        }

        public void ExecuteBusinessAction(string businessActionName)
        {
            // Unlike the other hooks this one is mandatory: an unknown name throws, and the
            // collection is used here without a null check.
            var businessAction = this.GenericExtensionsCollection.GetBusinessAction(businessActionName);

            if (businessAction == null)
            {
                throw new TechnicalException(GeneralConstants.Messages.UnknownBusinessAction(businessActionName));
            }

            businessAction.Execute(this.ExecutionContext);
        }
    }
}
