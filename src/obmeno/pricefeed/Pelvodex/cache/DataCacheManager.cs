using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.ComponentModel;
using lib.printer;
using lib.data;
using lib.util;
using lib.math;
using obmeno.pricefeed.Pelvodex.distributor;

namespace obmeno.pricefeed.Pelvodex.cache
{
    public partial class DataCacheManager
    {
        /// <summary>
        /// This is a non-generic dictionary, so anything read from it must be cast back to its real
        /// type.
        /// </summary>
        public System.Collections.IDictionary distributors;
        public System.ComponentModel.IContainer components;

        /// <summary>
        /// The event is null while nothing is subscribed, so it must be null-checked before it is
        /// raised.
        /// </summary>
        public event DataDistributorEventHandler SendData;
        /// <summary>
        /// Both queues are static, so every manager instance feeds the same market-data and rebuild
        /// queues.
        /// </summary>
        public static PriorityQueue marketDataQ = new PriorityQueue();
        public static PriorityQueue rebuildDataQ = new PriorityQueue();

        public DataCacheManager()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void startAllDisbutors(string a_enabled_flag, string a_module_id)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual DataTable initSetting(string a_enabled_flag, string a_module_id)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void debugOut(object a_msg, params object[] a_param)
        {
        }

        /// <summary>
        /// There are two ways to create a distributor: from a settings row, or from explicit id,
        /// class and remark values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual DataDistributor createDistributor(System.Data.DataRow a_info)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual DataDistributor createDistributor(string a_connector_id, string a_connector_class, string a_remark)
        {
            return null;
        }

        /// <summary>
        /// Virtual, so a subclass can change which distributor events it listens to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void subscribeEvent(DataDistributor a_distributor)
        {
        }

        /// <summary>
        /// for binary msg
        /// all the message functions below will call the function under here
        /// send binary msg to subscriber
        /// </summary>
        /// <param name="a_msg"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void send(byte[] a_msg)
        {
        }
    
        /// <summary>
        /// for binary msg
        /// send binary combined msg to subscriber with protocol
        /// </summary>
        /// <param name="a_binMsg"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void send(Dictionary<string, BinMessage> a_binMsg)
        {
        }

        /// <summary>
        /// for binary msg
        /// send binary msg directly (all message combined) without protocol
        /// </summary>
        /// <param name="a_binPacket"></param> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void send(BinPacket a_binPacket)
        {
        }

        /// <summary>
        /// for binary msg Format F
        /// send binary msg directly (all message combined) without protocol
        /// </summary>
        /// <param name="a_binPacket"></param> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void send(BinPacketF a_binPacket)
        {
        }

        /// <summary>
        /// compare MarketData object with Market Data from Cache Object
        /// </summary>
        /// <param name="a_MKData"></param>
        /// <param name="a_MKDataCache"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void send(MarketData a_MKData, MarketData a_MKDataCurr, bool a_compareCache = false)
        {
        }

        /// <summary>
        /// send TRANS_TABL Object
        /// </summary>
        /// <param name="a_MKData"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void send(MarketData a_MKData)
        {
        }

        /// <summary>
        /// Instance-level counterparts of the static compare helpers in DataCache.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MarketData compare(MarketData a_MKData, MarketData a_MKDataCache)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MarketData compareCache(MarketData a_MKData, MarketData a_MKDataCache)
        {
            return null;
        }

        /// <summary>
        /// set MarketData Cache
        /// </summary>
        /// <param name="a_MKData"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MarketData setMarketDataCache(MarketData a_MKData)
        {
            return null;
        }

        /// <summary>
        /// The enqueue and dequeue methods are virtual and work on the shared static queues. An
        /// override in one instance therefore acts on data queued by every instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void enqueueSendData(MarketData a_MKData)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void dequeueSendData()
        {
        }

        /// <summary>
        /// get an unique string id by item
        /// </summary>
        /// <param name="a_item"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string getProductIdFromItemCode(ulong a_itemCode)
        {
            return null;
        }

        /// <summary>
        /// get item code from product id
        /// if not found return 0 (item)
        /// </summary>
        /// <param name="a_productId"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ulong getItemCodeFromProductId(string a_productId)
        {
            return 0UL;
        }

        /// <summary>
        /// set item code with product id
        /// </summary>
        /// <param name="a_productId"></param>
        /// <param name="a_itemCode"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setProductIdFromItemCode(string a_productId, ulong a_itemCode = 0UL)
        {
        }
    }
}
