#region

using System;
using System.Collections;

#endregion

namespace BelteRio.Web.ToolboxControls.Component
{
    /// <summary>
    /// Keyed collection that also remembers the order in which keys were first added, so buttons
    /// can be read back by position. The hashtable holds the values and the list holds only the
    /// keys.
    /// </summary>
    [Serializable()]
    public class ActionButtonCollection : IDictionary
    {
        /// <summary>
        /// Keys in first-insertion order; every key here must also be in hashValues, which the
        /// positional indexer relies on.
        /// </summary>
        protected ArrayList arrayValues;

        /// <summary>
        /// Key-to-value store that backs counting, lookup, enumeration and copying.
        /// </summary>
        protected Hashtable hashValues;

        public ActionButtonCollection()
        {
            hashValues = new Hashtable();
            arrayValues = new ArrayList();
        }

        /// <summary>
        ///     Gets the number of key/value pairs contained in the IDictionary.
        /// </summary>
        public int Count
        {
            get { return hashValues.Count; }
        }

        /// <summary>
        ///     Gets a value indicating whether access to the ICollection is synchronized (thread-safe).
        /// </summary>
        public bool IsSynchronized
        {
            get { return hashValues.IsSynchronized; }
        }

        /// <summary>
        ///     Gets an object that can be used to synchronize access to the ICollection.
        /// </summary>
        public object SyncRoot
        {
            get { return hashValues.SyncRoot; }
        }

        /// <summary>
        ///     Copies the elements of the ICollection to an Array, starting at a particular Array index.
        /// </summary>
        /// <param name="oArray">
        ///     he one-dimensional Array that is the destination of the elements copied from ICollection. The
        ///     Array must have zero-based indexing.
        /// </param>
        /// <param name="iArrayIndex">The zero-based index in array at which copying begins.</param>
        public void CopyTo(Array oArray, int iArrayIndex)
        {
            // Copies DictionaryEntry items in hashtable order, not insertion order.
            hashValues.CopyTo(oArray, iArrayIndex);
        }

        /// <summary>
        ///     Adds an element with the provided key and value to the IDictionary.
        /// </summary>
        /// <param name="Key">The Object to use as the key of the element to add.</param>
        /// <param name="Value">The Object to use as the value of the element to add.</param>
        public void Add(Object Key, Object Value)
        {
            // Adding an existing key replaces its value and keeps its original position instead of
            // throwing, so the key list never holds duplicates.
            if (hashValues.ContainsKey(Key))
            {
                hashValues[Key] = Value;
                return;
            }

            // The key is listed before the hashtable add; a null key makes the hashtable throw
            // after the list already holds it.
            arrayValues.Add(Key);
            hashValues.Add(Key, Value);
        }


        /// <summary>
        ///     Adds an element with the provided key and value to the IDictionary.
        /// </summary>
        /// <param name="Key">The Object to use as the key of the element to add.</param>
        /// <param name="Value">The Object to use as the value of the element to add.</param>
        public void Add(String Key, String Value)
        {
            Add((Object) Key, (Object) Value);
        }

        /// <summary>
        ///     Gets a value indicating whether the IDictionary has a fixed size.
        /// </summary>
        public bool IsFixedSize
        {
            get { return arrayValues.IsFixedSize; }
        }

        /// <summary>
        ///     Gets a value indicating whether the IDictionary is read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return arrayValues.IsReadOnly; }
        }

        /// <summary>
        ///     Gets an ICollection  object containing the keys of the IDictionary.
        /// </summary>
        public ICollection Keys
        {
            // Keys come back in hashtable order; use the int indexer for insertion order.
            get { return hashValues.Keys; }
        }

        /// <summary>
        ///     Removes all elements from the IDictionary.
        /// </summary>
        public void Clear()
        {
            hashValues.Clear();
            arrayValues.Clear();
        }

        /// <summary>
        ///     Determines whether the IDictionary contains a specific key.
        /// </summary>
        /// <param name="oKey">The key to locate in the IDictionary.</param>
        /// <returns>
        ///     true if the IDictionary contains an element with the specified key; otherwise, false.
        /// </returns>
        public bool Contains(Object oKey)
        {
            return hashValues.Contains(oKey);
        }

        /// <summary>
        ///     Determines whether the IDictionary contains a specific key.
        /// </summary>
        /// <param name="oKey">The key to locate in the IDictionary.</param>
        /// <returns>
        ///     true if the IDictionary contains an element with the specified key; otherwise, false.
        /// </returns>
        public bool ContainsKey(Object oKey)
        {
            return hashValues.ContainsKey(oKey);
        }

        /// <summary>
        ///     Returns an IDictionaryEnumerator object for the IDictionary.
        /// </summary>
        /// <returns>An IDictionaryEnumerator object for the IDictionary.</returns>
        public IDictionaryEnumerator GetEnumerator()
        {
            // Enumerates in hashtable order, which is not the order of Add.
            return hashValues.GetEnumerator();
        }

        /// <summary>
        ///     Removes the element with the specified key from the IDictionary.
        /// </summary>
        /// <param name="oKey">The key of the element to remove.</param>
        public void Remove(Object oKey)
        {
            hashValues.Remove(oKey);
            // Removing a key that is absent is a no-op in both stores.
            arrayValues.Remove(oKey);
        }

        /// <summary>
        ///     Gets or sets the element with the specified key.
        /// </summary>
        public Object this[Object oKey]
        {
            get { return hashValues[oKey]; }
            // Setting a new key through this indexer lists the key as Add does, so the int indexer
            // reaches it.
            set { Add(oKey, value); }
        }

        /// <summary>
        ///     Gets an ICollection object containing the values in the IDictionary.
        /// </summary>
        public ICollection Values
        {
            get { return hashValues.Values; }
        }

        /// <summary>
        ///     Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        ///     An IEnumerator object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return hashValues.GetEnumerator();
        }

        /// <summary>
        ///     Gets the element with the specified key.
        /// </summary>
        public Object this[String Key]
        {
            get { return hashValues[Key]; }
        }

        /// <summary>
        ///     Gets the element at the specified position.
        /// </summary>
        public Object this[int Index]
        {
            // Resolves the position to a key, then the key to its value; an index outside
            // 0..Count-1 throws from the list.
            get { return hashValues[arrayValues[Index]]; }
        }
    }
}
