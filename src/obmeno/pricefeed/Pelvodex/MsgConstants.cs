/*
 * Holds the lookup tables that tie the feed's numeric ids together, plus small predicates over
 * them. A tag from a client's field registration maps through TagFieldMap to a field id.
 * FieldTypeMap maps that field id to a type code, and typeLookup turns the code into a .NET Type,
 * which Converters can serialize to bytes. For example, tag 7 gives field 3, then type code 7,
 * then ULongContent. FieldTagMap is built once from TagFieldMap when the class initializes.
 * NotConflatableMap and StaticFieldMap are both keyed by field id.
 */
using System;
using System.Collections.Generic;

namespace obmeno.pricefeed.Pelvodex
{
    /// <summary>
    /// Every member is static, so instances carry no state. The two per-field flag maps read
    /// differently. NotConflatableMap stores both true and false, so a caller has to read the value
    /// rather than just test the key, and a field absent from it gets no answer here.
    /// StaticFieldMap stores only true, so key presence alone decides.
    /// </summary>
    public class MsgConstants
    {
        /// <summary>
        /// Equal to sbyte.MinValue; reinterpreted as an unsigned byte, its bit pattern is 0x80,
        /// i.e. 128.
        /// </summary>
        public const SByte CMD_CLEAR = -128;
        public const uint TRANS_DEF_SIZE = 20;
        /// <summary>
        /// Like TRANS_DEF_SIZE this is uint. Comparing an int with it promotes both to long, so a
        /// negative int compares below it instead of wrapping to a large unsigned value.
        /// </summary>
        public const uint MSG_BYTE_LIMIT = 1000;
        /// <summary>
        /// Type codes run 1 through 38, with no entry for 0. Every value in FieldTypeMap falls in
        /// this range, so any mapped field resolves here; for example, field 18 gives code 10,
        /// which is TmHMS. The indexer throws KeyNotFoundException for any other code, while
        /// TryGetValue returns false.
        /// </summary>
        public static readonly Dictionary<int, Type> typeLookup = new Dictionary<int, Type>
        {
            { 1, typeof(ByteContent) },
            { 2, typeof(ShortContent) },
            { 3, typeof(UShortContent) },
            { 4, typeof(IntContent) },
            { 5, typeof(UIntContent) },
            { 6, typeof(LongContent) },
            { 7, typeof(ULongContent) },
            { 8, typeof(FloatContent) },
            { 9, typeof(DoubleContent) },
            { 10, typeof(TmHMS) },
            { 11, typeof(TmHM) },
            { 12, typeof(MthDate) },
            { 13, typeof(YrMthD) },
            { 14, typeof(OrdBkEnt) },
            { 15, typeof(OrderBk) },
            { 16, typeof(OrdBkEntP) },
            { 17, typeof(OrderBkP) },
            { 18, typeof(BrokerQ) },
            { 19, typeof(Trans) },
            { 20, typeof(MKDText) },
            { 21, typeof(MText) },
            { 22, typeof(SLine) },
            { 23, typeof(SprdTbl) },
            { 24, typeof(Link) },
            { 25, typeof(Template) },
            { 26, typeof(XLblMin) },
            { 27, typeof(XLblMthD) },
            { 28, typeof(DLbl) },
            { 29, typeof(LChartS) },
            { 30, typeof(LChartV) },
            { 31, typeof(BChartS) },
            { 32, typeof(BChartV) },
            { 33, typeof(News) },
            { 34, typeof(Table) },
            { 35, typeof(SInt) },
            { 36, typeof(SLong) },
            { 37, typeof(OlOrdBkEnt) },
            { 38, typeof(OlOrdBk) },
        };
        /// <summary>
        /// Serializes a boxed content object by casting it to its type and calling that type's
        /// toByte. Keys match on the exact Type, so an instance of a derived class finds no entry
        /// under its base. Only 30 of the 38 types in typeLookup appear here. OrdBkEnt, OrdBkEntP,
        /// News, Table, SInt, SLong, OlOrdBkEnt and OlOrdBk have no entry. For those, including
        /// SInt (code 35, which many fields in FieldTypeMap map to), a lookup needs TryGetValue or
        /// another path.
        /// </summary>
        public static readonly Dictionary<Type, Func<object, byte[]>> Converters = new Dictionary<Type, Func<object, byte[]>>
        {
            { typeof(ByteContent), o => ((ByteContent)o).toByte() },
            { typeof(ShortContent), o => ((ShortContent)o).toByte() },
            { typeof(IntContent), o => ((IntContent)o).toByte() },
            { typeof(LongContent), o => ((LongContent)o).toByte() },
            { typeof(UShortContent), o => ((UShortContent)o).toByte() },
            { typeof(UIntContent), o => ((UIntContent)o).toByte() },
            { typeof(ULongContent), o => ((ULongContent)o).toByte() },
            { typeof(DoubleContent), o => ((DoubleContent)o).toByte() },
            { typeof(FloatContent), o => ((FloatContent)o).toByte() },
            { typeof(TmHMS), o => ((TmHMS)o).toByte() },
            { typeof(TmHM), o => ((TmHM)o).toByte() },
            { typeof(MthDate), o => ((MthDate)o).toByte() },
            { typeof(YrMthD), o => ((YrMthD)o).toByte() },
            { typeof(OrderBk), o => ((OrderBk)o).toByte() },
            { typeof(OrderBkP), o => ((OrderBkP)o).toByte() },
            { typeof(BrokerQ), o => ((BrokerQ)o).toByte() },
            { typeof(Trans), o => ((Trans)o).toByte() },
            { typeof(MKDText), o => ((MKDText)o).toByte() },
            { typeof(MText), o => ((MText)o).toByte() },
            { typeof(SLine), o => ((SLine)o).toByte() },
            { typeof(SprdTbl), o => ((SprdTbl)o).toByte() },
            { typeof(Link), o => ((Link)o).toByte() },
            { typeof(Template), o => ((Template)o).toByte() },
            { typeof(XLblMin), o => ((XLblMin)o).toByte() },
            { typeof(XLblMthD), o => ((XLblMthD)o).toByte() },
            { typeof(DLbl), o => ((DLbl)o).toByte() },
            { typeof(LChartS), o => ((LChartS)o).toByte() },
            { typeof(LChartV), o => ((LChartV)o).toByte() },
            { typeof(BChartS), o => ((BChartS)o).toByte() },
            { typeof(BChartV), o => ((BChartV)o).toByte() }, 
        };
        /// <summary>
        /// The field -> type mapping (from field attribute byte to type byte)
        /// </summary>
        public static IDictionary<int, int> FieldTypeMap = new Dictionary<int, int>{
            { 1, 35 },
            { 2, 19 },
            { 3, 7 },
            { 4, 36 },
            { 5, 18 },
            { 6, 18 },
            { 7, 15 },
            { 8, 15 },
            { 9, 35 },
            { 10, 35 },
            { 11, 35 },
            { 12, 4 },
            { 13, 4 },
            { 14, 35 },
            { 15, 35 },
            { 16, 35 },
            { 17, 7 },
            { 18, 10 },
            { 19, 1 },
            { 20, 5 },
            { 21, 35 },
            { 22, 35 },
            { 23, 35 },
            { 24, 22 },
            { 25, 22 },
            { 26, 5 },
            { 27, 35 },
            { 28, 35 },
            { 29, 35 },
            { 30, 7 },
            { 31, 7 },
            { 32, 35 },
            { 33, 35 },
            { 34, 35 },
            { 35, 5 },
            { 36, 22 },
            { 37, 1 },
            { 38, 22 },
            { 39, 1 },
            { 40, 22 },
            { 41, 35 },
            { 42, 13 },
            { 43, 35 },
            { 44, 35 },
            { 45, 35 },
            { 46, 35 },
            { 47, 35 },
            { 48, 35 },
            { 49, 35 },
            { 50, 35 },
            { 51, 35 },
            { 52, 35 },
            { 53, 35 },
            { 54, 13 },
            { 55, 13 },
            { 56, 13 },
            { 57, 3 },
            { 58, 7 },
            { 59, 1 },
            { 60, 1 },
            { 61, 35 },
            { 62, 7 },
            { 63, 22 },
            { 64, 22 },
            { 65, 22 },
            { 66, 35 },
            { 67, 7 },
            { 68, 7 },
            { 69, 7 },
            { 70, 7 },
            { 71, 7 },
            { 72, 7 },
            { 73, 36 },
            { 74, 22 },
            { 75, 3 },
            { 76, 1 },
            { 77, 34 },
            { 78, 34 },
            { 79, 34 },
            { 80, 34 },
            { 81, 34 },
            { 82, 34 },
            { 83, 34 },
            { 84, 34 },
            { 85, 34 },
            { 86, 34 },
            { 87, 29 },
            { 88, 29 },
            { 89, 29 },
            { 90, 29 },
            { 91, 29 },
            { 92, 29 },
            { 93, 31 },
            { 94, 31 },
            { 95, 31 },
            { 96, 31 },
            { 97, 31 },
            { 98, 31 },
            { 99, 31 },
            { 100, 31 },
            { 101, 31 },
            { 102, 31 },
            { 103, 26 },
            { 104, 26 },
            { 105, 26 },
            { 106, 26 },
            { 107, 26 },
            { 108, 26 },
            { 109, 26 },
            { 110, 27 },
            { 111, 27 },
            { 112, 27 },
            { 113, 27 },
            { 114, 28 },
            { 115, 28 },
            { 116, 28 },
            { 117, 28 },
            { 118, 28 },
            { 119, 28 },
            { 120, 28 },
            { 121, 28 },
            { 122, 28 },
            { 123, 28 },
            { 124, 22 },
            { 125, 22 },
            { 126, 24 },
            { 127, 22 },
            { 128, 22 },
            { 129, 24 },
            { 130, 24 },
            { 131, 33 },
            { 132, 35 },
            { 133, 35 },
            { 134, 35 },
            { 135, 22 },
            { 136, 5 },
            { 137, 5 },
            { 138, 35 },
            { 139, 35 },
            { 140, 1 },
            { 141, 5 },
            { 142, 7 },
            { 143, 35 },
            { 144, 1 },
            { 145, 22 },
            { 146, 5 },
            { 147, 1 },
            { 148, 3 },
            { 149, 1 },
            { 150, 7 },
            { 151, 7 },
            { 152, 13 },
            { 153, 35 },
            { 154, 22 },
            { 155, 35 },
            { 156, 35 },
            { 157, 35 },
            { 158, 35 },
            { 159, 35 },
            { 160, 35 },
            { 161, 7 },
            { 162, 35 },
            { 163, 35 },
            { 164, 3 },
            { 165, 35 },
            { 166, 35 },
            { 167, 22 },
            { 168, 22 },
            { 169, 22 },
            { 170, 35 },
            { 171, 35 },
            { 172, 35 },
            { 173, 35 },
            { 174, 35 },
            { 175, 35 },
            { 176, 35 },
            { 177, 35 },
            { 178, 35 },
            { 179, 35 },
            { 180, 35 },
            { 181, 35 },
            { 182, 35 },
            { 183, 35 },
            { 184, 35 },
            { 185, 35 },
            { 186, 35 },
            { 187, 35 },
            { 188, 35 },
            { 189, 35 },
            { 190, 35 },
            { 191, 35 },
            { 192, 35 },
            { 193, 13 },
            { 194, 13 },
            { 195, 22 },
            { 196, 1 },
            { 197, 24 },
            { 198, 24 },
            { 199, 24 },
            { 200, 1 },
            { 201, 1 },
            { 202, 24 },
            { 203, 22 },
            { 204, 22 },
            { 205, 22 },
            { 206, 22 },
            { 207, 22 },
            { 208, 22 },
            { 209, 22 },
            { 210, 22 },
            { 211, 1 },
            { 212, 35 },
            { 213, 35 },
            { 214, 7 },
            { 215, 35 },
            { 216, 22 },
            { 217, 22 },
            { 218, 22 },
            { 220, 17 },
            { 221, 17 },
            { 222, 1 },
            { 223, 22 },
            { 224, 35 },
            { 225, 32 },
            { 226, 11 },
            { 227, 32 },
            { 228, 11 },
            { 229, 35 },
            { 230, 35 },
            { 231, 22 },
            { 232, 22 },
            { 233, 22 },
            { 234, 35 },
            { 235, 35 },
            { 236, 35 },
            { 237, 35 },
            { 238, 38 },
            { 239, 38 },
            { 240, 22 },
            { 241, 7 },
            { 301, 15 },
            { 219, 22 }
        };

        /// <summary>
        /// The tag id -> field id mapping (tag specified in client's field registration)
        /// </summary>
        public static IDictionary<int, int> TagFieldMap = new Dictionary<int, int>{
                // BASIC
                { 1, 1 },
                { 2, 24 },
                { 3, 66 },
                { 4, 21 },
                { 5, 22 },
                { 6, 23 },
                { 7, 3 },
                { 8, 4 },
                { 9, 26 },

                // MARKET DEPTH
                { 11, 10 },
                { 12, 11 },

                // CUSTOMIZED MARKET DEPTH
                { 24, 12 },
                { 25, 13 },

                // BOARD LOT
                { 27, 43 },
                { 28, 145 },

                // QUOTE TIMESTAMP FOR DELAY COMPUTATION
                { 29, 36 },

                // MDV
                { 32, 154 },

                // SPS
                { 33, 16 },
                { 34, 17 },
                { 37, 75 },
                
                // BROKER QUEUE
                { 39, 18 },
                
                // EQUITY INDEX
                { 40, 136 },

                // TRADE SUMMARY
                { 41, 19 },

                // Short Sell Status
                { 51, 61 },

                // NLA/NLP
                { 61, 50 },
                { 62, 51 },

                // AP/AV/IEP/IEV
                { 63, 47 },
                { 64, 41 },
                { 65, 46 },

                // ISO High/Low Breach Indicator
                { 66, 14 },
                { 67, 15 },
                { 69, 161 },

                // Auction Buy/Sell Imbalance
                { 75, 170 },

                // CCASS Trading Participant Service Fee Code
                { 86, 62 },

                // Last Trade Price/V/T by CCASS Participant
                { 88, 58 },
                { 87, 59 },

                // Auction QAP/QAV/QIEP/QIEV/QAT by Prev. Close Price
                { 91, 31 },
                { 92, 159 },
                { 93, 160 },

                // Average Bid/Offer Price
                { 72, 132 },
                { 90, 133 },

                // Freeze Status
                { 68, 20 },

                // Previous Closing
                { 30, 60 },

                // EOD Aggregate Sell Order Offer Price
                { 106, 150 },

                // EOD Aggregate Sell Order Q
                { 107, 151 },

                // Aggregate Number of Board Lot
                { 10, 210 },

                // Instrument Trading Status
                { 73, 232 },

                // Average Traded Price
                { 85, 223 },

                // Current Spread Table Code
                { 76, 191 },

                // Lot Size
                { 18, 7 },
                { 19, 8 },

                // AGP
                { 16, 5 },
                { 17, 6 },
                { 26, 2 }
        };

        /// <summary>
        /// The field id -> tag id mapping (reverse of TagFieldMap)
        /// </summary>
        public static IDictionary<int, int> FieldTagMap = Reverse(TagFieldMap);

        /// <summary>
        /// Whether conflation is supported by field id
        /// </summary>
        public static IDictionary<int, bool> NotConflatableMap = new Dictionary<int, bool>{
            { 2,    false },
            { 16,   true },
            { 17,   true },
            { 18,   true },
            { 19,   true },
            { 20,   true },
            { 87,   false },
            { 88,   false },
            { 89,   true },
            { 90,   true },
            { 91,   true },
            { 92,   true },
            { 93,   false },
            { 131,  true },
            { 154,  true },
            { 167,  true },
            { 7,    false },
            { 8,    false },
            { 203,  true },
            { 207,  true },
            { 144,  true },
            { 143,  true },
            { 165,  true },
            { 166,  true },
            { 77,   false },
            { 240,  true },
            { 238,  true },
            { 239,  true },
        };
      
        /// <summary>
        /// Whether the message content on certain field id is static
        /// </summary>
        public static IDictionary<int, bool> StaticFieldMap = new Dictionary<int, bool>{
            { 54,   true },
            { 55,   true },
            { 56,   true },
            { 63,   true },
            { 64,   true },
            { 65,   true },
            { 75,   true },
            { 76,   true },
            { 117,  true },
            { 121,  true },
            { 122,  true },
            { 147,  true },
            { 169,  true },
            { 196,  true },    
        };

        /// <summary>
        /// True for every field isDeltaField accepts, plus MDV_L, TUBL and AGP, so each delta field
        /// is also a list field. The enum is compared through its int value against FieldInfo's
        /// constants.
        /// </summary>
        public static bool isListOfField( MKDField field )
        {
            return isDeltaField( field ) ||
                    FieldInfo.FIELD_MDV_L == (int) field ||
                    FieldInfo.FIELD_TUBL == (int) field ||
                    FieldInfo.FIELD_AGP == (int)field;
        }

        /// <summary>
        /// Matches exactly nine FieldInfo ids (BNP, BNV, BNT, BOP, BOV, BOT, MDP, MDV, MDT). Any
        /// other value gives false, including an int cast to MKDField that names no declared
        /// member.
        /// </summary>
        public static bool isDeltaField( MKDField field )
        {
            return FieldInfo.FIELD_BNP == (int) field ||
                    FieldInfo.FIELD_BNV == (int) field ||
                    FieldInfo.FIELD_BNT == (int) field ||
                    FieldInfo.FIELD_BOP == (int) field ||
                    FieldInfo.FIELD_BOV == (int) field ||
                    FieldInfo.FIELD_BOT == (int) field ||
                    FieldInfo.FIELD_MDP == (int) field ||
                    FieldInfo.FIELD_MDV == (int) field ||
                    FieldInfo.FIELD_MDT == (int) field;
        }

        //@return the type that is mapped to the supplied fieldId
        public static int getType( int a_field )
        {
            // The indexer throws KeyNotFoundException for an id with no entry, such as 0 or 242.
            // So PFT.ERR comes back only for a mapped id whose stored code equals AYI.UNDEFINED.
            // Mapped ids are 1 through 241 plus 301. The entry for 219 sits last in the
            // initializer but is found like any other.
            int index = FieldTypeMap[ a_field ];
            // Example: getType(2) reads 19 from the map. Unless 19 equals AYI.UNDEFINED, it
            // returns 19, which typeLookup turns into Trans.
            if (index.Equals(AYI.UNDEFINED))
            {
                return PFT.ERR;
            }
            return index;
        }

        /// <summary>
        /// Builds a new dictionary with keys and values swapped. When two keys share a value, only
        /// the first pair enumerated is kept; for example, {1:5, 2:5} becomes {5:1}, so the result
        /// can be smaller than the source. TagFieldMap repeats no field id, so FieldTagMap is its
        /// full inverse; for example, field 24 gives tag 2. Static fields initialize in declaration
        /// order, so TagFieldMap must stay above FieldTagMap or it would still be null here. The
        /// result is a separate dictionary, so later edits to TagFieldMap don't reach it.
        /// </summary>
        public static Dictionary<TValue, TKey> Reverse<TKey, TValue>(IDictionary<TKey, TValue> source)
    {
        var dictionary = new Dictionary<TValue, TKey>();
        foreach (var entry in source)
        {
            // ContainsKey guards Add, which would throw ArgumentException on a repeated value. A
            // null value would throw ArgumentNullException from ContainsKey itself.
            if (!dictionary.ContainsKey(entry.Value))
                dictionary.Add(entry.Value, entry.Key);
        }
        return dictionary;
    }

    }

    /// <summary>
    /// The string value is what matters, not the field name: SSE holds "SHA" and SZSE holds "SZA".
    /// These are static fields rather than const, so they can be reassigned at run time and cannot
    /// serve as switch case labels.
    /// </summary>
    public static class MarketCode
    {
        public static String VELTEVEL = "VELTEVEL";
        public static String HKF = "HKF";
        public static String SSE = "SHA";
        public static String SZSE = "SZA";
        public static String CME = "CME";
        public static String CBOT = "CBOT";
        public static String NYMEX = "NYMEX";
        public static String COMEX = "COMEX";
        public static String US = "US";
    }

    /// <summary>
    /// NASDAQ holds the four-letter "NASD", not the field's name.
    /// </summary>
    public static class HKSubMktCode
    {
        public static String MAIN = "MAIN";
        public static String ETS = "ETS";
        public static String GEM = "GEM";
        public static String NASDAQ = "NASD";
    }
    /// <summary>
    /// Each value is a four-letter code. TRUST holds "TRST" and WARRANT holds "WRNT", so their
    /// values differ from the field names.
    /// </summary>
    public static class OMDInstrumentType
    {
        public static String BOND = "BOND";
        public static String EQTY = "EQTY";
        public static String TRUST = "TRST";
        public static String WARRANT = "WRNT";
    }
}
