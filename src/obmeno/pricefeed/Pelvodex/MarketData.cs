/*
 * Holds one product's market data: an exchange code and a product code as its key, plus field
 * values in a concurrent map from MKDField to object. The string form of toMarketData splits a
 * pipe-separated quote, sets the key through setKey and stores each numbered field through
 * setField. setField creates the map on first use, so getField and isFieldPresent must treat a
 * missing map as having no fields. getKey joins the two codes with an underscore, the same
 * separator the parser splits the key part on.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;


using obmeno.order;
using obmeno.io.csp;

namespace obmeno.pricefeed.Pelvodex
{
    [Serializable()]
    public class MarketData
    {
        private ulong ef;

        /// <summary>
        /// Written by setKey and joined with ProductCode by getKey; public, so code that sets it
        /// directly bypasses the emptiness check in setKey.
        /// </summary>
        public string ExchangeCode;

        public string ProductCode;

        public bool convertToMsgDataType;
        public byte msgDataType;

        /// <summary>
        /// Field values keyed by MKDField; stays null until the first setField call, which is why
        /// every reader checks it for null first.
        /// </summary>
        private ConcurrentDictionary<MKDField, object> eh;
        private string ei;

        /// <summary>
        /// Leaves the field map null, so a new instance reports no fields until something is set.
        /// </summary>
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
        protected static Encoding ENCODING = Encoding.UTF8;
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

        private static bool newData = true;
        private static ushort TradingStatus = 0;

        private static int refPriceFlag = 1;

        private static int TTL = 20;

        private static int currTTL;
        private static Dictionary<string, string> prevtime = new Dictionary<string, string>();

        private static Dictionary<string, short> seqcount = new Dictionary<string, short>();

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

        /// <summary>Sets the exchange and product of the data; false when either is empty.</summary>
        public bool setKey(string a_exch, string a_prod)
        {
            // Both codes are stored before they are checked, so a false result still leaves the
            // given values, even null or empty ones, on the instance.
            this.ExchangeCode = a_exch;
            this.ProductCode = a_prod;
            // False for a null or empty value in either code, e.g. setKey("AB", "") stores both
            // and returns false.
            return !String.IsNullOrEmpty(a_exch) && !String.IsNullOrEmpty(a_prod);
        }

        /// <summary>The product id "<exchange>_<product>" that the receivers register.</summary>
        public string getKey()
        {
            // Concatenation treats null as empty, so a null exchange with product "X" gives "_X".
            // Splitting at the first underscore restores a product containing underscores, e.g.
            // "AB_C_D" back to "AB" and "C_D".
            return this.ExchangeCode + "_" + this.ProductCode;
        }

        public bool isFieldPresent(MKDField a_field)
        {
            // The null check is needed because the map is only created by setField; without it a
            // fresh instance would throw here.
            return this.eh != null && this.eh.ContainsKey(a_field);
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

        public void setField(MKDField a_field, object a_value, bool a_updTTL = true)
        {
            // Creates the map lazily on the first write, so instances that never receive fields
            // carry no map.
            if (this.eh == null)
            {
                this.eh = new ConcurrentDictionary<MKDField, object>();
            }
            // The indexer adds or replaces, so setting the same field twice keeps only the last
            // value.
            this.eh[a_field] = a_value;
        }
        public void setField(int a_field, object a_value)
        {
        }

        /// <summary>The value of a field, or null when the data does not carry it.</summary>
        public object getField(MKDField a_field)
        {
            object l_value;
            // Returns null both when the field is absent and when null was stored for it; use
            // isFieldPresent to tell these cases apart.
            return this.eh != null && this.eh.TryGetValue(a_field, out l_value) ? l_value : null;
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

        /// <summary>
        /// The data of a feed quote "QUOTE|<request>|<exchange>_<product>|<field code>=<value>|...", the field codes
        /// being MKDField's wire codes; null for any other text.
        /// </summary>
        public static MarketData toMarketData(string a_raw_str)
        {
            // Split keeps empty entries, so "QUOTE||AB_C" still yields three parts; the request
            // part at index 1 is never read.
            string[] l_parts = a_raw_str.Split('|');
            // Needs at least the tag, request and key parts, and the tag must match "QUOTE"
            // exactly, including case.
            if (l_parts.Length < 3 || l_parts[0] != "QUOTE")
            {
                return null;
            }
            // Splits only at the first underscore, so an exchange code that contains an underscore
            // cannot be parsed back out.
            int l_split = l_parts[2].IndexOf('_');
            MarketData l_data = new MarketData();
            // A split index of -1 (no underscore) or 0 (leading underscore) is rejected here, and
            // setKey rejects an empty product as in "AB_". Example: "QUOTE|7|AB_C_D|5=1.2" gives
            // exchange "AB" and product "C_D".
            if (l_split <= 0 || !l_data.setKey(l_parts[2].Substring(0, l_split), l_parts[2].Substring(l_split + 1)))
            {
                return null;
            }
            // Field entries start at index 3, after the tag, request and key parts.
            for (int i = 3; i < l_parts.Length; i++)
            {
                int l_eq = l_parts[i].IndexOf('=');
                int l_code;
                // Entries without '=', with '=' first, or with a code that is not an Int32 are
                // skipped without error; TryParse also accepts a sign and surrounding whitespace.
                if (l_eq > 0 && Int32.TryParse(l_parts[i].Substring(0, l_eq), out l_code))
                {
                    // The cast does not check that the code is a defined MKDField. The value stays
                    // a string holding everything after the first '=', so "5=a=b" stores "a=b",
                    // and a repeated code keeps its later value.
                    l_data.setField((MKDField)l_code, l_parts[i].Substring(l_eq + 1));
                }
            }
            // A quote with no valid field entries still returns data with its key set and a null
            // field map.
            return l_data;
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
