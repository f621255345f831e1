/*
 * Collects a run's result objects in insertion order and can also record each object's id under an
 * index returned by a function the caller sets. That function is called once per added object,
 * right after the object is appended, so its value must describe the object being added at that
 * moment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Torderel.Pws.Lug.GenericDataExchange.Contracts;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal class DataProviderResultList : IDataProviderResultList
    {
        private readonly IList<object> resultList;
        private readonly IDictionary<int , string> idsByIndex;
        private Func<int> resultObjectIndexer;

        public DataProviderResultList()
        {
            this.resultList = new List<object>();
            this.idsByIndex = new Dictionary<int , string>();
        }

        public IEnumerator<object> GetEnumerator()
        {
            return this.resultList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void Add(object resultObject)
        {
            // Null results are ignored entirely, so they neither count nor trigger a call to the
            // indexer.
            if (resultObject == null)
            {
                return;
            }

            this.resultList.Add(resultObject);

            if (this.resultObjectIndexer != null)
            {
                var index = this.resultObjectIndexer();

                // A repeated index overwrites the id recorded before: two adds that both get index
                // 3 leave only the second id.
                this.idsByIndex[index] = resultObject.GetId();
            }
        }

        public void SetIndexer(Func<int> indexer)
        {
            this.resultObjectIndexer = indexer;
        }

        public string GetIdOfResultObjectByIndex(int index)
        {
            // Indexes never recorded return null, including those of objects added before
            // SetIndexer was called.
            if (!this.idsByIndex.TryGetValue(index , out string id))
            {
                return null;
            }

            return id;
        }

        public int Count => this.resultList.Count;
    }
}
