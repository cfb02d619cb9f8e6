using System;
using System.Text;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;


using obmeno.order;
using obmeno.io.csp;

namespace obmeno.pricefeed.Pelvodex
{
    /// <summary>
    /// Static fields such as prevtime, seqcount and mktstatus are never written when an instance is
    /// serialized; only per-instance fields travel.
    /// </summary>
    [Serializable()]
    public class MarketData
    {
        private ulong ef;

        public string ExchangeCode;

        public string ProductCode;

        public bool convertToMsgDataType;
        public byte msgDataType;

        /// <summary>
        /// The concurrent dictionary makes each single read or write atomic, but a read followed by
        /// a write is still not atomic.
        /// </summary>
        private ConcurrentDictionary<MKDField, object> eh;
        private string ei;

        public MarketData()
        {
        }

        public MarketData(bool a_convertToMsgDataType)
        {
            convertToMsgDataType = a_convertToMsgDataType;
        }

        public MarketData(string a_productId, MKDInstType a_insType)
        {
        }

        protected BitArray changedDataFields;
        /// <summary>
        /// This is static and not readonly, so reassigning it changes the encoding for every
        /// MarketData instance at once.
        /// </summary>
        protected static Encoding ENCODING = Encoding.UTF8;
        /// <summary>
        /// These three delimiters must differ from one another and must not occur inside field
        /// text, or a split on one would also cut through another.
        /// </summary>
        protected const char FieldDelimiter = '\t';
        protected const char ItemDelimiter = '@';
        protected const char ItemFieldDelimiter = ',';

        public void setDeltaUpdated(MKDField a_field, object a_value)
        {
        }
        
        public MarketData getUpdatedData()
        {
            return null;
        }

        public ulong ItemCode
        {
            get { return 0; }
            protected set { }
        }

        private string _command = null;
        public ConcurrentDictionary<MKDField, object> _data
        {
            get { return null; }
            protected set { }
        }

        public string PSCode
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Every static field from here on is shared by all instances and all threads, not kept per
        /// product.
        /// </summary>
        private static bool newData = true;
        private static ushort TradingStatus = 0;

        private static int refPriceFlag = 1;

        /// <summary>
        /// TTL and currTTL are static, so a value set through one instance is the value every
        /// product sees.
        /// </summary>
        private static int TTL = 20;

        private static int currTTL;
        /// <summary>
        /// prevtime and seqcount are plain Dictionary objects, not concurrent ones, so concurrent
        /// writes from several threads need an outside lock.
        /// </summary>
        private static Dictionary<string, string> prevtime = new Dictionary<string, string>();

        private static Dictionary<string, short> seqcount = new Dictionary<string, short>();

        /// <summary>
        /// newlyUpdatesFileds and nNoOfChangeItem are per-instance, unlike the static state above,
        /// so each product keeps its own copy.
        /// </summary>
        protected bool[] newlyUpdatesFileds;
        protected int nNoOfChangeItem = 0;

        private static string mktstatus = "";

        public int RefPriceFlag
        {
            get { return 0; }
            set { }
        }

        public static MarketData clone(MarketData a_data)
        {
            return null;
        }
        
        public ulong getItem()
        {
            return 0;
        }

        public Dictionary<MKDField, object> Data
        {
            get { return null; }
        }

        public void setItem(ulong a_itemCode)
        {
        }

        public bool setKey(string a_exch, string a_prod)
        {
            return true;
        }

        public string getKey()
        {
            return null;
        }

        public bool isFieldPresent(MKDField a_field)
        {
            return true;
        }

        public bool isFieldPresent(int a_field)
        {
            return true;
        }

        public bool isFieldPresent(MKDField[] a_field)
        {
            return true;
        }

        public bool isAnyFieldPresent()
        {
            return true;
        }

        public bool DataCleansing(List<MKDField> a_fieldList, bool a_reduceTTL = true)
        {
            return true;
        }

        /// <summary>
        /// When a_updTTL is omitted it is true; the int overload below has no such flag.
        /// </summary>
        public void setField(MKDField a_field, object a_value, bool a_updTTL = true)
        {
        }
        public void setField(int a_field, object a_value)
        {
        }

        public object getField(MKDField a_field)
        {
            return null;
        }
        
        public object getField(int a_field)
        {
            return null;
        }

        public MsgContents getFieldMsgContents(MKDField a_field)
        {
            return null;
        }

        public MsgContents getFieldMsgContents(int a_field)
        {
            return null;
        }

        public void removeField(MKDField a_field)
        {
        }

        public void removeField(int a_field)
        {
        }

        public bool isUpdated(MarketData old_data)
        {
            return true;
        }

        public List<MKDField> getDataKeys()
        {
            return null;
        }

        public void setFieldList(MKDFieldList a_key, IList a_value)
        {
        }

        public void setFieldList(MKDFieldList a_key, MsgContents a_value)
        {
        }

        public void mergeDeltaData(MarketData new_data)
        {
        }

        public void mergeData(MarketData new_data)
        {
        }

        public void fullMergeWithNewDataText(MarketData new_data)
        {
        }

        public void fullMergeWithNewData(MarketData new_data)
        {
        }

        public MarketData getUnconflatableFields(bool a_removeFields)
        {
            return null;
        }

        public bool checkTradingDef(TradingDefinition a_tradeDef)
        {
            return true;
        }

        public static IDictionary<string, MarketData> parseFromTxtMessage(TxtMessage a_txt_msg)
        {
            return null;
        }

        public static PriceQuoteData toPriceQuoteDataFromTextMarketData(MarketData a_MKData, PriceSpreadChecker priceChecker, string a_ps_code)
        {
            return null;
        }

        public static PriceQuoteData toPriceQuoteDataFromMarketData(MarketData a_MKData, PriceSpreadChecker priceChecker, string a_ps_code)
        {
            return null;
        }

        private static void debugOut(object a_msg, params object[] a_param)
        {
        }

        public string command
        {
            get { return null; }
            set { }
        }
        private static void writeMarketDataField(MarketData a_data, string[] a_field_raw_str)
        {
        }

        private static void writeFutureMarketDataField(MarketData a_data, string a_field_raw_str, ref TTsum tt_sum)
        {
        }

        #region Convert Volume Utilities
        private static int convertVolToInt(string vol)
        {
            return 0;
        }
        #endregion

        public static MarketData toMarketData(string a_raw_str)
        {
            return null;
        }

        public static MarketData toMarketData(BinMessage a_msg)
        {
            return null;
        }

        public static MarketData toMarketData(PriceQuoteData a_PQData)
        {
            return null;
        }

        public static PriceQuoteData toPriceQuoteData(MarketData a_MKData)
        {
            return null;
        }
 
        public static PriceFeedData toPriceFeedData(MarketData a_MKData)
        {
            return null;
        }

        public int updateLiteFromMarketData(MarketData a_MKData)
        {
            int modified = 0;            
            return modified;
        }

        public void setTTL(int a_days)
        {
        }

        public int getCurTTL()
        {
            return 0;
        }

        public string toRawString()
        {
            return null;
        }

    }
}
