/*
 * Holds two process-wide message sequence counters, msgSeq and priceFeedMsgSeq, both starting at
 * 1, alongside static helpers whose signatures link MarketData to lists of BinMessage and
 * BinMessageF, a BinMessage to a BinPacket, and strings to numbers, OrderBk, BrokerQ and Trans
 * objects. Every member is static, so all callers share the same counters and no per-instance
 * state exists. Each method is marked MethodImplOptions.NoInlining, which keeps the JIT from
 * inlining it, so every call keeps its own stack frame.
 */
using System.Collections.Generic;
using lib.util;
using lib.math;
using obmeno.pricefeed.Pelvodex.distributor;
using obmeno.pricefeed.Pelvodex.connector;
using SolaceSystems.Solclient.Messaging;

namespace obmeno.pricefeed.Pelvodex.cache
{
    public class DataCache
    {
        /// <summary>
        /// Static, so one counter is shared by every caller in the process; it starts at 1 and, as
        /// a uint, can reach 4,294,967,295, after which one more step wraps to 0 under C#'s default
        /// unchecked arithmetic.
        /// </summary>
        public static uint msgSeq = 1;
        /// <summary>
        /// A separate counter from msgSeq with a narrower type: as a ushort it holds 0 to 65,535,
        /// so one step past 65,535 wraps to 0 under unchecked arithmetic.
        /// </summary>
        public static ushort priceFeedMsgSeq = 1;

        /// <summary>
        /// The constructor sets nothing, and every other member is static, so a DataCache instance
        /// carries no data of its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataCache()
        {
        }

        /// <summary>
        /// The count arrives as a byte, so a single call can name at most 255 messages; a larger
        /// batch needs several calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void addMsgSeq(byte a_numOfMsg)
        {
        }

        /// <summary>
        /// The count is a ushort, the same width as priceFeedMsgSeq, so one call can name up to
        /// 65,535 messages.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void addPriceFeedMsgSeq(ushort a_numOfMsg)
        {
        }

        /// <summary>
        /// convert Market Data to Binary Message object
        /// there are many messages that need to be sent
        /// </summary>
        /// <param name="a_MKData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<BinMessage> convertMarketDataToBinMsg(MarketData a_MKData, byte a_msgType)
        {
            return null;
        }

        /// <summary>
        /// The return type is a list rather than one message, so callers iterate whatever comes
        /// back instead of reading a single BinMessage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<BinMessage> addMsgBodyPart(BinMessage a_binMsg, MarketData a_MKData)
        {
            return null;
        }
      
        /// <summary>
        /// convert Binary Message to Binary Packet
        /// </summary>
        /// <param name="a_binMsg"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BinPacket convertBinMessageToBinPkt(BinMessage a_binMsg)
        {
            return null;
        }

        /// <summary>
        /// F-format counterpart of convertMarketDataToBinMsg: it takes the same MarketData and byte
        /// message type, but its list holds BinMessageF items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<BinMessageF> convertMarketDataToBinMsgF(MarketData a_MKData, byte a_msgType)
        {
            return null;
        }

        /// <summary>
        /// Same parameter shape as addMsgBodyPart, with BinMessageF in place of BinMessage both for
        /// the input and for the list it returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<BinMessageF> addMsgBodyPartF(BinMessageF a_binMsg, MarketData a_MKData)
        {
            return null;
        }

        /// <summary>
        /// compare the data with the cache
        /// return message data type with all the revised data
        /// </summary>
        /// <param name="a_MKData"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MarketData compareData(MarketData a_MKData, MarketData a_MKDataCache)
        {
            return null;
        }

        /// <summary>
        /// Its signature matches compareData exactly, so the two cannot be overloads of one name
        /// and callers must choose between them by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MarketData compareDataCache(MarketData a_MKData, MarketData a_MKDataCache)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MarketData convertMarketDataToMsgDataType(MarketData a_MKData)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static decimal fromShortFormString(string a_str)
        {
            return 0m;
        }

        /// <summary>
        /// The Int, UInt and ULong variants take the place count as an int, which defaults to 3
        /// when the argument is omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int convertDecimalStrToInt(string a_str, int a_place = 3)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static uint convertDecimalStrToUInt(string a_str, int a_place = 3)
        {
            return 0U;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ulong convertDecimalStrToULong(string a_str, int a_place = 3)
        {
            return 0UL;
        }

        /// <summary>
        /// Unlike the convertDecimalStrTo methods, a_place has no default here, so every call must
        /// pass it explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string removeDecimalPointStr(string a_str, int a_place)
        {
            return null;
        }

        /// <summary>
        /// convertToOrderBook, convertToBrokerQueue and convertToTrans share one shape: a single
        /// string goes in and one object comes out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static OrderBk convertToOrderBook(string a_str)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static BrokerQ convertToBrokerQueue(string a_str)
        {
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Trans convertToTrans(string a_str)
        {
            return null;
        }

        /// <summary>
        /// Unlike convertToTrans, the values arrive as separate arguments: the price is already a
        /// decimal, the time and volume stay strings, and a_seq is a uint, the same type as msgSeq.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Trans convertLastToTrans(uint a_seq, string a_time, decimal a_price, byte a_type, string a_vol)
        {
            return null;
        }

        /// <summary>
        /// The SInt and SLong variants take the count as a byte, so an int variable passed here
        /// needs an explicit cast, while the literal default of 3 converts implicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int convertDecimalStrToSInt(string a_str, byte a_decimals = 3)
        {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long convertDecimalStrToSLong(string a_str, byte a_decimals = 3)
        {
            return 0L;
        }
    }
 }
