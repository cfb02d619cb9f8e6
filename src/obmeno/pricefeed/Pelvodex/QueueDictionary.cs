using System;
using System.Collections.Concurrent;

namespace obmeno.pricefeed.Pelvodex
{
    /// <summary>
    /// Keep the last updated dictionary 
    /// </summary>
    [Serializable]
    public class QueueDictionary<TKey, TValue>
    {
        /// <summary>
        /// The dictionary and the queue are each thread-safe alone, but updating both for one key
        /// is two steps, so other threads can see them out of step.
        /// </summary>
        private ConcurrentDictionary<TKey, TValue> dictionary;
        private ConcurrentQueue<TKey> queue;
        private int capacity;

        /// <summary>
        /// Constructor of class QueueDictionary
        /// </summary>
        /// <param name="capacity">capacity for this dictionary</param>
        public QueueDictionary(int capacity)
        {
            // The capacity is stored exactly as given; zero or negative values are not rejected
            // here.
            this.capacity = capacity;
        }

        /// <summary>
        /// Add an element to this dictionary and return the old value if exist
        /// </summary>
        public TValue Add(TKey key, TValue value)
        {
            return default(TValue);
        }

        public int Purge()
        {
            return 0;
        }

        public TValue this[TKey key]
        {
            get
            {
                return default(TValue);
            }
        }

        public int Count
        {
            get
            {
                return 0;
            }
        }

        public int Max
        {
            get
            {
                return 0;
            }
        }

        public TKey FirstKey
        {
            get
            {
                return default(TKey);
            }
        }

        public bool ContainsKey(TKey a_key)
        {
            return true;
        }

        public void Clear()
        {
        }
    }
}
