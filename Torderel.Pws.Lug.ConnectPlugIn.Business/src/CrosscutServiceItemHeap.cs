/*
 * Adapts the crosscut service repository to the engine's IItemHeap, so the engine stores and
 * fetches request items by type. The one BusinessActionExecutorParameter is held in a field and
 * never goes into the repository. Types that are BusinessObjects are read from, stored in and
 * removed from the repository. All other types are ignored: getters return null or an empty list,
 * and puts and removes do nothing. TargetItem reads and replaces the Context of the single
 * TorderelConnectOperation in the same repository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using GeneralConstants = Torderel.Pws.Lug.ConnectPlugIn.Contracts.GeneralConstants;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    internal sealed class CrosscutServiceItemHeap : IItemHeap
    {
        // =========================================================================
        // == Constructor ==========================================================
        
        public CrosscutServiceItemHeap(IRepository crosscutServiceRepository)
        {
            repository = crosscutServiceRepository;
        }

        // =========================================================================
        // == IItemHeap ============================================================

        public object TargetItem
        {
            get { return repository.GetSingularContent<TorderelConnectOperation>().Context; }
            set
            {
                // Only ServiceBusObject values can become the operation's Context. Anything else,
                // null included, throws, and the current Context is kept.
                if (value is ServiceBusObject connectSBO)
                {
                    repository.GetSingularContent<TorderelConnectOperation>().Context = connectSBO;
                }
                else
                {
                    throw new TechnicalException(GeneralConstants.Messages.InvalidParentObject);
                }
            }
        }

        public T GetItem<T>() where T : class
        {
            return GetItem(typeof(T)) as T;
        }
        
        public object GetItem(Type itemType)
        {
            // This type is served from the in-memory field, so it is checked before the
            // business-object test that would send it to the repository.
            if (itemType == typeof(BusinessActionExecutorParameter))
            {
                return actionExecutorParameter;
            }
            if (!itemType.IsBusinessObject() ||
                repository == null ||
                !repository.TryGetSingularContent(itemType, out var serviceBusObj))
            {
                return null;
            }
            return serviceBusObj;
        }

        public IEnumerable<T> GetAllItems<T>() where T : class
        {
            if (typeof(T) == typeof(BusinessActionExecutorParameter))
            {
                // The field holds at most one parameter, so the result has zero or one element.
                return actionExecutorParameter != null ? new List<T> {actionExecutorParameter as T} : new List<T>();
            }
            if (!typeof(T).IsBusinessObject() ||
                repository == null ||
                !repository.TryGetContent(typeof(T), out var businessObjects))
            {
                return new List<T>();
            }
            // Select runs lazily, and `as T` gives null for any stored object that is not a T.
            return businessObjects.Select(businessObject => businessObject as T);
        }
        
        public void PutItem<T>(T item) where T : class
        {
            if (item == null)
            {
                return;
            }
            // The decision uses the item's runtime type, not T, so a business object passed
            // through a base-typed T is still stored by its actual class.
            var type = item.GetType();
            if (type == typeof(BusinessActionExecutorParameter))
            {
                actionExecutorParameter = item as BusinessActionExecutorParameter;
                return;
            }
            if (!type.IsBusinessObject())
            {
                return;
            }
            if (item is BusinessObject businessObject)
            {
                repository.Store(businessObject);
            }
        }
        
        public void PutItems<T>(IEnumerable<T> items) where T : class
        {
            // An array is used as is, and any other sequence is materialized once, so it is
            // enumerated only a single time below.
            var list = (items as T[]) ?? items?.ToArray();

            if (typeof(T) == typeof(BusinessActionExecutorParameter) && list != null && list.Any())
            {
                // Only one parameter is kept: for three parameters passed in, the third replaces
                // whatever was held before.
                actionExecutorParameter = list.Last() as BusinessActionExecutorParameter;
            }
            if (!typeof(T).IsBusinessObject() || items == null)
            {
                return;
            }
            // OfType drops null entries and any element that is not a BusinessObject before
            // storing.
            foreach (var businessObject in list.OfType<BusinessObject>())
            {
                repository.Store(businessObject);
            }
        }
        
        public void RemoveItem<T>(T item) where T : class
        {
            if (item == null)
            {
                return;
            }
            var type = item.GetType();
            if (type == typeof(BusinessActionExecutorParameter))
            {
                actionExecutorParameter = null;
                return;
            }
            if (!type.IsBusinessObject())
            {
                return;
            }
            if (item is BusinessObject connectBusinessObject)
            {
                repository.Remove(connectBusinessObject);
            }
        }
        
        /// <summary>
        /// Removes every stored object of each listed type. A null list does nothing, and a type
        /// with no content in the repository is skipped.
        /// </summary>
        public void RemoveItems(IEnumerable<Type> itemTypesToRemove)
        {
            if (itemTypesToRemove == null)
            {
                return;
            }
            foreach (var itemType in itemTypesToRemove)
            {
                if (repository.TryGetContent(itemType, out IEnumerable<BusinessObject> serviceBusObjects))
                {
                    // ToList snapshots the content, so the loop walks a fixed copy while Remove
                    // changes the repository.
                    foreach (var serviceBusObj in serviceBusObjects.ToList())
                    {
                        if (serviceBusObj != null)
                        {
                            try
                            {
                                repository.Remove(serviceBusObj);
                            }
                            catch (KeyNotFoundException)
                            {
                                // Just go on blindly because we didn't have a chance to check if the instance is still there.
                            }
                        }
                    }
                }
            }
        }

        public void RemoveAllItems(Type itemType)
        {
            // Clearing the parameter comes before the null and business-object checks, because
            // this type lives in the field, not the repository.
            if (itemType == typeof(BusinessActionExecutorParameter))
            {
                actionExecutorParameter = null;
                return;
            }
            if (itemType == null ||
                !itemType.IsBusinessObject() ||
                repository == null ||
                !repository.TryGetContent(itemType, out var serviceBusObjects))
            {
                return;
            }
            foreach (var serviceBusObj in serviceBusObjects.ToList())
            {
                repository.Remove(serviceBusObj);
            }
        }
        
        // =========================================================================
        // == Private ==============================================================
        
        private readonly IRepository repository;
        private BusinessActionExecutorParameter actionExecutorParameter;
    }
}
