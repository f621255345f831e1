/*
 * Wraps a sequence of object and index pairs so that it can be reordered through IBatchList.
 * Nothing is copied, so every enumeration runs the wrapped sequence again.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.MicroKernel.Extensions;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

#endregion

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal class BatchList : IBatchList
    {
        private readonly IEnumerable<Tuple<object, int>> internalBatchList;

        public BatchList(IEnumerable<Tuple<object, int>> originalBatchList)
        {
            internalBatchList = originalBatchList;
        }
        
        public IEnumerator<Tuple<object, int>> GetEnumerator()
        {
            return internalBatchList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IBatchList OrderBy<TKey>(Func<object, int, TKey> keySelector)
        {
            // Sorting is deferred until enumeration and is stable, so pairs with equal keys keep
            // their relative order. The key selector receives each pair's object and index.
            return new BatchList(internalBatchList.OrderBy(tuple => keySelector(tuple.Item1, tuple.Item2)));
        }
    }
}
