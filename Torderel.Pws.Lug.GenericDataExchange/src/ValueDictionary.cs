/*
 * Maps field ids to the supplied values and keeps each field's name beside them, so error messages
 * can name a field by its id. Add fills both maps together, and RemoveElement empties both
 * together.
 */
using System.Collections;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.GenericDataExchange
{
    internal sealed class ValueDictionary : IEnumerable<KeyValuePair<int , object>>
    {
        private readonly Dictionary<int , object> valueDictionary;
        private readonly Dictionary<int , string> reverseFieldIdLookup;

        public ValueDictionary()
        {
            this.valueDictionary = new Dictionary<int , object>();
            this.reverseFieldIdLookup = new Dictionary<int , string>();
        }

        public void Add(int key , object value , string fieldName)
        {
            // Adding an id twice throws here, before the name map is touched, so both maps stay
            // unchanged.
            this.valueDictionary.Add(key , value);
            this.reverseFieldIdLookup.Add(key , fieldName);
        }

        public bool TryGetValue(int key , out object value)
        {
            return this.valueDictionary.TryGetValue(key , out value);
        }

        public string GetFieldName(int key)
        {
            if (!this.reverseFieldIdLookup.TryGetValue(key , out string fieldName))
            {
                return null;
            }

            return fieldName;
        }

        /// <summary>
        /// Unlike TryGetValue, this indexer throws KeyNotFoundException for an unknown id.
        /// </summary>
        public object this[int key] => this.valueDictionary[key];

        public bool ContainsKey(int key)
        {
            return this.valueDictionary.ContainsKey(key);
        }

        public IEnumerator<KeyValuePair<int , object>> GetEnumerator()
        {
            return this.valueDictionary.GetEnumerator();
        }

        public bool RemoveElement(int key)
        {
            this.reverseFieldIdLookup.Remove(key);

            // Returns whether a value was removed; the name is dropped either way.
            return this.valueDictionary.Remove(key);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
