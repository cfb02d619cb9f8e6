/*
 * Keeps process-wide market data in static concurrent maps shared by every caller: one from item
 * code to MarketData, and a pair mapping item codes to product id strings and back. The storage
 * map is private and reached through GetData, SetData, Remove and the cleansing methods, while the
 * two product maps are public fields any code can write.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
    public static class MarketDataStorage
    {
        private static ConcurrentDictionary<ulong, MarketData> _storage = new ConcurrentDictionary<ulong, MarketData>();
        /// <summary>
        /// Public and separate from productItemCodeReverse, so code that adds or removes an entry
        /// here has to do the same in the reverse map to keep the two lookups consistent.
        /// </summary>
        public static ConcurrentDictionary<ulong, string> productItemCode = new ConcurrentDictionary<ulong, string>();
        public static ConcurrentDictionary<string, ulong> productItemCodeReverse = new ConcurrentDictionary<string, ulong>();
        
        public static MarketData GetData(string a_productId)
        {
            return null;
        }

        public static MarketData GetData(ulong a_itemCode)
        {
            return null;
        }

        public static void SetData(MarketData a_data)
        {
        }

        public static void SetData(string a_productId, MarketData a_data)
        {
        }

        public static void SetData(ulong a_itemCode, MarketData a_data)
        {
        }

        public static void SetData(ulong a_itemCode, MarketData a_data, bool a_overwrite)
        {
        }

        public static void RemoveAllData()
        {
        }

        public static void Remove(ulong a_itemCode)
        {
        }
        
        #region Indexing systemn


        public static Dictionary<ulong, MarketData> Storage
        {
            get { return null; }
        }
        #endregion

        public static void DataCleansing(List<MKDField> a_fieldList = null)
        {
        }

        public static void DataCleansing(ulong a_itemCode, List<MKDField> a_fieldList)
        {
        }
    }
}
