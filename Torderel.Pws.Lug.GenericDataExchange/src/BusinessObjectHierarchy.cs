/*
 * Keeps the chain of business object elements derived from the execution context's graph and
 * builds it in stages. InitPrimaryBusinessObjectHierarchy fills the chain.
 * BuildUpPrimaryBusinessObjectHierarchy then creates metadata, filters and handles, and
 * CreateSubBusinessHierarchyObjectLists afterwards does the same for each element's sub list.
 * Every graph element is inserted at the front, so the chain runs in reverse graph order. For
 * example, graph A, B, C gives chain C, B, A, and the target element is A.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;

#endregion

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal sealed class BusinessObjectHierarchy : IEnumerable<BusinessObjectHierarchyElement>
    {
        #region Fields

        private readonly List<BusinessObjectHierarchyElement> objectHierarchy;
        private readonly ExecutionContext context;

        #endregion

        #region Constructors & Destructors

        public BusinessObjectHierarchy(ExecutionContext executionContext)
        {
            context = executionContext;
            objectHierarchy = new List<BusinessObjectHierarchyElement>();
        }

        #endregion

        #region Methods

        private void PushFrontElement(BusinessObjectHierarchyElement element)
        {
            if (element == null)
            {
                throw new ArgumentNullException("element", "Business Object Hierarchy Element was null");
            }

            objectHierarchy.Insert(0, element);
        }

        public BusinessObjectHierarchyElement GetElementAt(int pos)
        {
            // Positions out of range return null instead of throwing.
            return pos < 0 || pos >= this.objectHierarchy.Count ? null : this.objectHierarchy[pos];
        }

        public BusinessObjectHierarchyElement GetElementByType(Type type)
        {
            // Returns the first element whose DataType equals the given type exactly, or null.
            // Subclasses do not match.
            return objectHierarchy.Find(a => a.DataType == type);
        }

        /// <summary>
        /// Searches one level deep: it checks each element's own name, then that element's sub
        /// list, before moving to the next element, using case-sensitive ordinal comparison. It
        /// reads MetaPersAgg on every element it visits, so the metadata must be built first. It
        /// throws ConceptualException when no name matches.
        /// </summary>
        public BusinessObjectHierarchyElement GetHierarchyElementByName(string persAggName)
        {
            foreach (var persAggHierarchyElement in objectHierarchy)
            {
                if (string.CompareOrdinal(persAggHierarchyElement.MetaPersAgg.Name, persAggName) == 0)
                {
                    return persAggHierarchyElement;
                }

                foreach (var subPersAggHierarchyElement in persAggHierarchyElement.SubBusinessObjectList)
                {
                    if (string.CompareOrdinal(subPersAggHierarchyElement.MetaPersAgg.Name, persAggName) == 0)
                    {
                        return subPersAggHierarchyElement;
                    }
                }
            }

            throw new ConceptualException(GeneralConstants.Messages.PersAggNotFound(persAggName));
        }

        public int Count()
        {
            return objectHierarchy.Count;
        }

        public BusinessObjectHierarchyElement GetTargetElement()
        {
            // Requires a non-empty chain. On an empty chain the index is -1 and the list throws
            // ArgumentOutOfRangeException.
            return objectHierarchy[objectHierarchy.Count - 1];
        }

        private void AddNewHierarchyElement(ContextGraphElement contextGraphElement)
        {
            var newBusinessObjectHierarchyElement = new BusinessObjectHierarchyElement(contextGraphElement.DataType, context.ExecutionMode, contextGraphElement.FilterId);
            PushFrontElement(newBusinessObjectHierarchyElement);
        }

        public void InitPrimaryBusinessObjectHierarchy()
        {
            // Clearing first means a repeated call rebuilds the chain instead of appending a
            // second copy.
            objectHierarchy.Clear();
            AddAllBusinessHierarchyElements();
        }

        public void BuildUpPrimaryBusinessObjectHierarchy()
        {
            // Each step fills only elements whose part is still null, so calling this again after
            // a partial build keeps the objects that already exist.
            CreateMetaPersAggsForHierarchy();
            CreateFiltersForHierarchy();
            CreatePersAggHandlesForHierarchy();
        }

        public void CreateSubBusinessHierarchyObjectLists()
        {
            AddAllSubBusinessHierarchyElements();
            CreateSubMetaPersAggsForHierarchy();
            CreateSubPersAggFiltersForHierarchy();
            CreateSubPersAggHandlesForHierarchy();
        }

        private void AddAllBusinessHierarchyElements()
        {
            foreach (var contextGraphElem in context.ContextGraph)
            {
                AddNewHierarchyElement(contextGraphElem);
            }
        }

        private void CreateMetaPersAggsForHierarchy()
        {
            for (int pos = objectHierarchy.Count - 1; pos >= 0; pos--)
            {
                if (objectHierarchy[pos].MetaPersAgg == null)
                {
                    objectHierarchy[pos].CreateMetaPersAggAndValidateFilter(context.StimMetaTree);
                }
            }
        }

        private void CreateFiltersForHierarchy()
        {
            for (int pos = objectHierarchy.Count - 1; pos >= 0; pos--)
            {
                if (objectHierarchy[pos].PersAggFilter == null)
                {
                    objectHierarchy[pos].CreateFilter(context.ExtensionsFacade);
                }
            }
        }

        private void CreatePersAggHandlesForHierarchy()
        {
            CDLCIEL_HandleAggHandle subordinateAggHandle = null;

            // Handles are built from position 0 upward. Each element receives the handle of the
            // nearest earlier element that was not skipped, and only the final position gets the
            // target flag.
            for (int pos = 0; pos < objectHierarchy.Count; pos++)
            {
                if (objectHierarchy[pos].PersAggHandle == null)
                {
                    // When the chain has more than one element, an element with FieldId 5001 and
                    // an empty FilterId is skipped: it gets no handle and passes none on. For
                    // example, in chain X (5001, empty filter), Y, Z, X is skipped, Y is created
                    // with a null subordinate, and Z receives Y's handle and the target flag.
                    if (objectHierarchy[pos].FieldId != 5001 ||
                        objectHierarchy[pos].FilterId != string.Empty || objectHierarchy.Count <= 1)
                    {
                        objectHierarchy[pos].CreatePersAggHandle(
                            subordinateAggHandle,
                            context,
                            pos == objectHierarchy.Count - 1);
                    }
                }

                // The handle is passed on even if it already existed before this call, so newly
                // created elements chain onto handles from earlier builds.
                if (objectHierarchy[pos].FieldId != 5001 ||
                    objectHierarchy[pos].FilterId != string.Empty || objectHierarchy.Count <= 1)
                {
                    subordinateAggHandle = objectHierarchy[pos].PersAggHandle;
                }
            }
        }

        private void AddAllSubBusinessHierarchyElements()
        {
            foreach (var businessObjectHierarchyElement in objectHierarchy)
            {
                // Sub lists are cleared and refilled on every call, unlike the primary build-up,
                // which keeps parts that already exist.
                businessObjectHierarchyElement.SubBusinessObjectList.Clear();
                businessObjectHierarchyElement.AddAllSubBusinessHierarchyElements();
            }
        }

        private void CreateSubMetaPersAggsForHierarchy()
        {
            for (int pos = objectHierarchy.Count - 1; pos >= 0; pos--)
            {
                objectHierarchy[pos].CreateSubMetaPersAgg(context.StimMetaTree);
            }
        }

        private void CreateSubPersAggFiltersForHierarchy()
        {
            for (int pos = objectHierarchy.Count - 1; pos >= 0; pos--)
            {
                objectHierarchy[pos].CreateSubPersAggFilter(context);
            }
        }

        private void CreateSubPersAggHandlesForHierarchy()
        {
            for (int pos = objectHierarchy.Count - 1; pos >= 0; pos--)
            {
                // Sub handles are built from the target end back to position 0. As with the
                // primary handles, only the final position gets the target flag.
                objectHierarchy[pos].CreateSubPersAggHandle(context, pos == objectHierarchy.Count - 1);
            }
        }

        public IEnumerator<BusinessObjectHierarchyElement> GetEnumerator()
        {
            return objectHierarchy.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public bool ReplaceElementByType(Type type, BusinessObjectHierarchyElement element)
        {
            // Only the first element whose type matches exactly is replaced. A false result means
            // the chain is unchanged.
            int index = objectHierarchy.FindIndex(e => e.DataType == type);
            if (index < 0)
            {
                return false;
            }

            objectHierarchy[index] = element;
            return true;
        }

        #endregion
    }
}
