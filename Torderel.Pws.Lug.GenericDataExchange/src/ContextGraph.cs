/*
 * Holds the chain of business objects from a target item up to its topmost parent, as type and id
 * pairs. FillContextGraph rebuilds the list from scratch, so after a fill the target comes first
 * and its ancestors follow in order. The lookup, insert, remove and replace methods then edit that
 * chain by data type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal sealed class ContextGraph : IEnumerable<ContextGraphElement>
    {
        private readonly List<ContextGraphElement> contextGraphList;

        public ContextGraph()
        {
            contextGraphList = new List<ContextGraphElement>();
        }

        public void FillContextGraph(object targetItem)
        {
            contextGraphList.Clear();
            // Each step records the item's runtime type, not its declared type, together with its
            // id; the walk ends when GetParent returns null.
            for (var item = targetItem; item != null; item = item.GetParent())
            {
                var contextGraphElement = new ContextGraphElement(item.GetType(), item.GetId());
                contextGraphList.Add(contextGraphElement);
            }
        }

        public IEnumerator<ContextGraphElement> GetEnumerator()
        {
            return contextGraphList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Returns the first element whose type matches exactly, with no base-type match; after a
        /// fill this is the one nearest the target. Returns null when there is no such element.
        /// </summary>
        public ContextGraphElement GetElementByType(Type type)
        {
            foreach (var element in contextGraphList)
            {
                if (element.DataType == type)
                    return element;
            }
            return null;
        }

        public int FindIndex(Predicate<ContextGraphElement> match) => contextGraphList.FindIndex(match);

        public void Insert(int index, ContextGraphElement contextGraphElement) => contextGraphList.Insert(index, contextGraphElement);

        /// <summary>
        /// As with ReplaceElementByType, only the first element of the type is affected; false
        /// means none was found and the list is unchanged.
        /// </summary>
        public bool RemoveElementByType(Type type)
        {
            int index = contextGraphList.FindIndex(e => e.DataType == type);
            if (index < 0)
                return false;
            contextGraphList.RemoveAt(index);
            return true;
        }

        public bool ReplaceElementByType(Type type, ContextGraphElement contextGraphElement)
        {
            int index = contextGraphList.FindIndex(e => e.DataType == type);
            if (index < 0)
                return false;
            contextGraphList[index] = contextGraphElement;
            return true;
        }
    }
}
