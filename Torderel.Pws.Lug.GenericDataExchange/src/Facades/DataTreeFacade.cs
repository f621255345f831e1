/*
 * Exposes one ExecutionContext through the IDataTree interface: its context graph, business object
 * hierarchy, meta tree and value dictionary. Every read and write goes to the single context given
 * at construction, so changes are visible to all other code sharing that context. Incoming
 * elements must be the internal ContextGraphElement or BusinessObjectHierarchyElement types. Other
 * implementations are rejected with false or null, or ignored on insert.
 * BuildNewContextGraphElement is how callers obtain an acceptable graph element.
 */
using System;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Exceptions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts.Facades;
using Torderel.Pws.Lug.Wrap.MOFL;

namespace Torderel.Pws.Lug.GenericDataExchange.Facades
{
    /// <summary>
    /// Facade for the context data tree. Isolates the usage of the internal structure <see cref="ExecutionContext"/> and its members at one point.
    /// Shields a command from the technical details of storing values between the different phases.
    /// </summary>
    internal sealed class DataTreeFacade : IDataTree
    {
        /// <summary>
        /// Held by reference, so every method works on the caller's live context rather than a
        /// copy.
        /// </summary>
        private readonly ExecutionContext context;

        public DataTreeFacade(ExecutionContext context)
        {
            this.context = context;
        }

        public IContextGraphElement GetContextGraphElementByType(Type type)
        {
            return context.ContextGraph.GetElementByType(type);
        }

        public bool RemoveContextGraphElementByType(Type type)
        {
            return context.ContextGraph.RemoveElementByType(type);
        }

        /// <summary>
        /// A graph element of a foreign type is refused with false before the graph is touched.
        /// </summary>
        public bool ReplaceContextGraphElementByType(Type type, IContextGraphElement contextGraphElement)
        {
            if (!(contextGraphElement is ContextGraphElement contextGraphElementInternal))
            {
                return false;
            }
            return context.ContextGraph.ReplaceElementByType(type, contextGraphElementInternal);
        }

        /// <summary>
        /// The element is only created, not added; callers place it with InsertContextGraphElement
        /// or ReplaceContextGraphElementByType.
        /// </summary>
        public IContextGraphElement BuildNewContextGraphElement(Type type, string filterId)
        {
            return new ContextGraphElement(type, filterId);
        }

        public int FindContextGraphElementIndex(Predicate<IContextGraphElement> match)
        {
            return context.ContextGraph.FindIndex(match);
        }

        /// <summary>
        /// The index typically comes from FindContextGraphElementIndex. A foreign element type is
        /// silently skipped, so nothing signals that no insert happened.
        /// </summary>
        public void InsertContextGraphElement(int index, IContextGraphElement contextGraphElement)
        {
            if (contextGraphElement is ContextGraphElement contextGraphElementInternal)
            {
                context.ContextGraph.Insert(index, contextGraphElementInternal);
            }
        }

        public IBusinessObjectHierarchyElement GetBusinessObjectHierarchyElementByType(Type type)
        {
            return context.BusinessObjectHierarchy.GetElementByType(type);
        }

        public IBusinessObjectHierarchyElement GetBusinessObjectHierarchyElementByIndex(int index)
        {
            return context.BusinessObjectHierarchy.GetElementAt(index);
        }

        public int CountBusinessObjectHierarchyElements()
        {
            return context.BusinessObjectHierarchy.Count();
        }

        public IBusinessObjectHierarchyElement GetTargetBusinessObjectHierarchyElement()
        {
            return context.BusinessObjectHierarchy.GetTargetElement();
        }

        /// <summary>
        /// Like the graph replace, a foreign element type yields false with the hierarchy
        /// unchanged.
        /// </summary>
        public bool ReplaceBusinessObjectHierarchyElementByType(Type type, IBusinessObjectHierarchyElement businessObjectHierarchyElement)
        {
            if (!(businessObjectHierarchyElement is BusinessObjectHierarchyElement businessObjectHierarchyElementInternal))
            {
                return false;
            }
            return context.BusinessObjectHierarchy.ReplaceElementByType(type, businessObjectHierarchyElementInternal);
        }

        /// <summary>
        /// Returns null for a foreign element. Otherwise the meta attribute for the field id is
        /// looked up and passed, together with the whole context, to the historic enum lookup.
        /// </summary>
        public string GetHistEnum(IBusinessObjectHierarchyElement businessObjectHierarchyElement, int fieldId)
        {
            if (!(businessObjectHierarchyElement is BusinessObjectHierarchyElement businessObjectHierarchyElementInternal))
            {
                return null;
            }
            StimMetaAttribute stimMetaAttribute = context.StimMetaTree.FindAttributeByFieldId(fieldId);
            return EnumConversion.GetHistoricEnum(context, businessObjectHierarchyElementInternal, stimMetaAttribute);
        }

        /// <summary>
        /// Stores the value under its field id; the field name travels along with it in the
        /// dictionary.
        /// </summary>
        public void AddToValueDictionary(int fieldId, object value, string fieldName)
        {
            context.ValueDictionary.Add(fieldId, value, fieldName);            
        }

        /// <summary>
        /// Passes on the dictionary's result and its out value unchanged.
        /// </summary>
        public bool TryGetFromValueDictionary(int fieldId, out object value)
        {
            if (context.ValueDictionary.TryGetValue(fieldId, out value))
            {
                return true;
            }
            return false;
        }

        public bool RemoveFromValueDictionary(int fieldId)
        {
            return context.ValueDictionary.RemoveElement(fieldId);
        }
    }
}
