/*
 * Holds the protocol's shared constants and lookup tables. Decoding a body part walks TagFieldMap
 * from wire tag to field, FieldTypeMap from field to field-type code, and typeLookup from that
 * code to the content class to instantiate. Converters goes the other way, from a content object
 * to its bytes. MSG_BYTE_LIMIT caps frame bodies, and NotConflatableMap selects the parts that
 * mergeDeltaData always appends. The numbers in the line comments inside the maps are read by
 * nothing; lookups use only the named constants.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace obmeno.pricefeed.Pelvodex
{
    public partial class MsgConstantsF
    {
        #region CONTROL
        public const sbyte CMD_CLEAR = -128;
        #endregion

        #region MESSAGE

        public const uint TRANS_DEF_SIZE = 20;
        /// <summary>
        /// Cap used by both BinMessageF.toByte overloads when sizing frames, as the default limit
        /// after BinMessageF.loadFromByteArray, and as the value FOrderBk.getByteLength reports.
        /// Example: with 1000, body parts of 600 and 500 bytes go into separate frames under
        /// toByte(bool).
        /// </summary>
        public const uint MSG_BYTE_LIMIT = 1000;

        /// <summary>
        /// Final step of MsgBodyPartF.Init: maps a field-type code to the content class, which Init
        /// then creates through reflection. Every class listed needs a public parameterless
        /// constructor and must derive from MsgContents, because Init casts the new object and
        /// calls loadFromByteArray on it. A code reachable through FieldTypeMap but missing here
        /// makes Init throw KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<int, Type> typeLookup = new Dictionary<int, Type>()
            {
                { MKDFeedField.BOOL, typeof(ByteContent) },
                { MKDFeedField.TYP, typeof(ShortContent) },
                { MKDFeedField.ENUM, typeof(UShortContent) },
                { MKDFeedField.INT, typeof(IntContent) },
                { MKDFeedField.UINT, typeof(UIntContent) },
                { MKDFeedField.LONG, typeof(LongContent) },
                { MKDFeedField.ULONG, typeof(ULongContent) },
                { MKDFeedField.TIMEHMS, typeof(TmHMS) },
                { MKDFeedField.TIMEHM, typeof(TmHM) },
                { MKDFeedField.INTERBDATE, typeof(MthDate) },
                { MKDFeedField.UNIXDATE, typeof(YrMthD) },
                { MKDFeedField.SLINE, typeof(SLine) },
                { MKDFeedField.FORDERBOOK, typeof(FOrderBk) },
                { MKDFeedField.TRANSDATA, typeof(FTrans) },
                { MKDFeedField.OLBKVIEW, typeof(OlOrdBk) },
            };

        /// <summary>
        /// Maps a content class to a delegate that returns its bytes. Each delegate casts with as
        /// and uses ?., so an object of the wrong type yields null rather than an exception.
        /// Dictionary keys match exact Types, so a subclass needs its own entry. The set of classes
        /// differs from typeLookup: DoubleContent and FloatContent appear only here, and FTrans
        /// only in typeLookup.
        /// </summary>
        public static readonly Dictionary<Type, Func<Object, byte[]>> Converters = new Dictionary<Type, Func<object, byte[]>>()
            {
                { typeof(ByteContent), o => (o as ByteContent)?.toByte() },
                { typeof(ShortContent), o => (o as ShortContent)?.toByte() },
                { typeof(IntContent), o => (o as IntContent)?.toByte() },
                { typeof(LongContent), o => (o as LongContent)?.toByte() },
                { typeof(UShortContent), o => (o as UShortContent)?.toByte() },
                { typeof(UIntContent), o => (o as UIntContent)?.toByte() },
                { typeof(ULongContent), o => (o as ULongContent)?.toByte() },
                { typeof(DoubleContent), o => (o as DoubleContent)?.toByte() },
                { typeof(FloatContent), o => (o as FloatContent)?.toByte() },
                { typeof(TmHMS), o => (o as TmHMS)?.toByte() },
                { typeof(TmHM), o => (o as TmHM)?.toByte() },
                { typeof(MthDate), o => (o as MthDate)?.toByte() },
                { typeof(YrMthD), o => (o as YrMthD)?.toByte() },
                { typeof(OrderBk), o => (o as OrderBk)?.toByte() },
                { typeof(OrderBkP), o => (o as OrderBkP)?.toByte() },
                { typeof(BrokerQ), o => (o as BrokerQ)?.toByte() },
                { typeof(Trans), o => (o as Trans)?.toByte() },
                { typeof(MKDText), o => (o as MKDText)?.toByte() },
                { typeof(MText), o => (o as MText)?.toByte() },
                { typeof(SLine), o => (o as SLine)?.toByte() },
                { typeof(SprdTbl), o => (o as SprdTbl)?.toByte() },
                { typeof(Link), o => (o as Link)?.toByte() },
                { typeof(Template), o => (o as Template)?.toByte() },
                { typeof(XLblMin), o => (o as XLblMin)?.toByte() },
                { typeof(XLblMthD), o => (o as XLblMthD)?.toByte() },
                { typeof(DLbl), o => (o as DLbl)?.toByte() },
                { typeof(LChartS), o => (o as LChartS)?.toByte() },
                { typeof(LChartV), o => (o as LChartV)?.toByte() },
                { typeof(BChartS), o => (o as BChartS)?.toByte() },
                { typeof(BChartV), o => (o as BChartV)?.toByte() },
                { typeof(OlOrdBk), o => (o as OlOrdBk)?.toByte() },
            };

        /// <summary>
        /// Middle step of MsgBodyPartF.Init: maps a field constant to its field-type code, which
        /// must also be a key in typeLookup. Several fields can share a code, and they then decode
        /// into the same content class. A collection initializer throws ArgumentException on a
        /// repeated key, which surfaces as a TypeInitializationException the first time the class
        /// is used, so every key must stay unique.
        /// </summary>
        public static IDictionary<int, int> FieldTypeMap = new Dictionary<int, int>()
            {
                /* 1   */{ MKDFeedField.PROD_ID, MKDFeedField.INT },
                /* 2   */{ MKDFeedField.MSG_REGD, MKDFeedField.TRANSDATA },

                /* 3   */{ MKDFeedField.SYMBOL, MKDFeedField.ULONG },
                /* 4   */{ MKDFeedField.SHORT_DESC, MKDFeedField.ULONG },

                /* 7   */{ MKDFeedField.BID_REGD, MKDFeedField.FORDERBOOK },
                /* 8   */{ MKDFeedField.ASK_REGD, MKDFeedField.FORDERBOOK },

                /* 10  */{ MKDFeedField.MKT_STATUS, MKDFeedField.INT },
                /* 11  */{ MKDFeedField.ADJ_TM, MKDFeedField.INT },

                /* 12  */{ MKDFeedField.EXPDATE, MKDFeedField.INT },
                /* 13  */{ MKDFeedField.SYMNUM, MKDFeedField.INT },

                /* 21  */{ MKDFeedField.RET_VALUE, MKDFeedField.INT },
                /* 22  */{ MKDFeedField.TEXT_MT, MKDFeedField.INT },
                /* 23  */{ MKDFeedField.ATTACHMENT, MKDFeedField.INT },
                /* 24  */{ MKDFeedField.LINK, MKDFeedField.SLINE },
                /* 25  */{ MKDFeedField.BROKER, MKDFeedField.SLINE },
                /* 26  */{ MKDFeedField.MAIL_ID, MKDFeedField.UINT },

                /* 60  */{ MKDFeedField.CTRL_TYPE, MKDFeedField.BOOL },

                /* 63  */{ MKDFeedField.URL, MKDFeedField.SLINE },
                /* 64  */{ MKDFeedField.APP_TEMPL, MKDFeedField.SLINE },
                /* 65  */{ MKDFeedField.APP_CONT, MKDFeedField.SLINE },
                /* 66  */{ MKDFeedField.CSESS_ID, MKDFeedField.INT },

                /* 75  */{ MKDFeedField.TEAM, MKDFeedField.ENUM },

                /* 143 */{ MKDFeedField.VIEW_DELY, MKDFeedField.INT },
                /* 145 */{ MKDFeedField.XL_FOOTER, MKDFeedField.SLINE },

                /* 147 */{ MKDFeedField.RM_HIDX, MKDFeedField.BOOL },

                /* 154 */{ MKDFeedField.EFF_ACTION, MKDFeedField.SLINE },

                /* 165 */{ MKDFeedField.CLIENT_TYP, MKDFeedField.INT },
                /* 166 */{ MKDFeedField.PW_LIFETIME, MKDFeedField.INT },
                /* 210 */{ MKDFeedField.GREET_MSG1, MKDFeedField.SLINE },
                /* 229 */{ MKDFeedField.ONLINE, MKDFeedField.INT },	    	
                /* 230 */{ MKDFeedField.STYLE, MKDFeedField.INT },	    		
                /* 231 */{ MKDFeedField.TICKER, MKDFeedField.SLINE },	    		
                /* 233 */{ MKDFeedField.TOOLTIP, MKDFeedField.SLINE },	    	
                /* 207 */{ MKDFeedField.TICK_TITLE, MKDFeedField.SLINE },	    	
                /* 36  */{ MKDFeedField.UPGRADE, MKDFeedField.SLINE },
                /* 167 */{ MKDFeedField.ASSOC_REQ, MKDFeedField.SLINE },

                /* 16  */{ MKDFeedField.MAX_PRICE_LEVELS, MKDFeedField.INT },

                /* 17  */{ MKDFeedField.SUBS_TYPE, MKDFeedField.ULONG },

                /* 18  */{ MKDFeedField.MST_TM_OFF, MKDFeedField.TIMEHMS },

                /* 239 */{ MKDFeedField.ORDERBOOK, MKDFeedField.OLBKVIEW },
                /* 238 */{ MKDFeedField.TRANSACTION, MKDFeedField.OLBKVIEW },
            };

        /// <summary>
        /// Covers a subset of the fields in FieldTypeMap with wider codes: PROD_ID, MKT_STATUS,
        /// ADJ_TM, RET_VALUE, TEXT_MT, ATTACHMENT, CSESS_ID and MAX_PRICE_LEVELS map to LONG, while
        /// EXPDATE and SYMNUM stay INT and SYMBOL, SUBS_TYPE and MST_TM_OFF match FieldTypeMap.
        /// </summary>
        public static IDictionary<int, int> FieldTypeMapLong = new Dictionary<int, int>() 
            {
                /* 1   */{ MKDFeedField.PROD_ID, MKDFeedField.LONG },

                /* 3   */{ MKDFeedField.SYMBOL, MKDFeedField.ULONG },

                /* 10  */{ MKDFeedField.MKT_STATUS, MKDFeedField.LONG },
                /* 11  */{ MKDFeedField.ADJ_TM, MKDFeedField.LONG },

                /* 12  */{ MKDFeedField.EXPDATE, MKDFeedField.INT },
                /* 13  */{ MKDFeedField.SYMNUM, MKDFeedField.INT },

                /* 21  */{ MKDFeedField.RET_VALUE, MKDFeedField.LONG },
                /* 22  */{ MKDFeedField.TEXT_MT, MKDFeedField.LONG },
                /* 23  */{ MKDFeedField.ATTACHMENT, MKDFeedField.LONG },
                /* 66  */{ MKDFeedField.CSESS_ID, MKDFeedField.LONG },

                /* 16  */{ MKDFeedField.MAX_PRICE_LEVELS, MKDFeedField.LONG },

                /* 17  */{ MKDFeedField.SUBS_TYPE, MKDFeedField.ULONG },

                /* 18  */{ MKDFeedField.MST_TM_OFF, MKDFeedField.TIMEHMS },    
            };

        /// <summary>
        /// First step of MsgBodyPartF.Init: maps a wire tag to its field constant. Adding a tag
        /// means adding it here, adding its field to FieldTypeMap, and making sure that field's
        /// type code is present in typeLookup; otherwise decoding that tag throws
        /// KeyNotFoundException.
        /// </summary>
        public static IDictionary<int, int> TagFieldMap = new Dictionary<int, int>()
            {
                /* 1   */{ FIX.MsgTag.PROD_ID, FIX.Fields.PROD_ID },
                /* 2   */{ FIX.MsgTag.MSG_REGD, FIX.Fields.MSG_REGD },

                /* 3   */{ FIX.MsgTag.SYMBOL, FIX.Fields.SYMBOL },
                /* 4   */{ FIX.MsgTag.SHORT_DESC, FIX.Fields.SHORT_DESC },

                /* 7   */{ FIX.MsgTag.BID_REGD, FIX.Fields.BID_REGD },
                /* 8   */{ FIX.MsgTag.ASK_REGD, FIX.Fields.ASK_REGD },

                /* 10  */{ FIX.MsgTag.MKT_STATUS, FIX.Fields.MKT_STATUS },
                /* 11  */{ FIX.MsgTag.ADJ_TM, FIX.Fields.ADJ_TM },

                /* 12  */{ FIX.MsgTag.EXPDATE, FIX.Fields.EXPDATE },
                /* 13  */{ FIX.MsgTag.SYMNUM, FIX.Fields.SYMNUM },

                /* 21  */{ FIX.MsgTag.RET_VALUE, FIX.Fields.RET_VALUE },
                /* 22  */{ FIX.MsgTag.TEXT_MT, FIX.Fields.TEXT_MT },
                /* 23  */{ FIX.MsgTag.ATTACHMENT, FIX.Fields.ATTACHMENT },
                /* 24  */{ FIX.MsgTag.LINK, FIX.Fields.LINK },
                /* 25  */{ FIX.MsgTag.BROKER, FIX.Fields.BROKER },
                /* 26  */{ FIX.MsgTag.MAIL_ID, FIX.Fields.MAIL_ID },

                /* 60  */{ FIX.MsgTag.CTRL_TYPE, FIX.Fields.CTRL_TYPE },

                /* 63  */{ FIX.MsgTag.URL, FIX.Fields.URL },
                /* 64  */{ FIX.MsgTag.APP_TEMPL, FIX.Fields.APP_TEMPL },
                /* 65  */{ FIX.MsgTag.APP_CONT, FIX.Fields.APP_CONT },
                /* 66  */{ FIX.MsgTag.CSESS_ID, FIX.Fields.CSESS_ID },

                /* 75  */{ FIX.MsgTag.TEAM, FIX.Fields.TEAM },

                /* 143 */{ FIX.MsgTag.VIEW_DELY, FIX.Fields.VIEW_DELY },
                /* 145 */{ FIX.MsgTag.XL_FOOTER, FIX.Fields.XL_FOOTER },

                /* 147 */{ FIX.MsgTag.RM_HIDX, FIX.Fields.RM_HIDX },

                /* 154 */{ FIX.MsgTag.EFF_ACTION, FIX.Fields.EFF_ACTION },

                /* 165 */{ FIX.MsgTag.CLIENT_TYP, FIX.Fields.CLIENT_TYP },
                /* 166 */{ FIX.MsgTag.PW_LIFETIME, FIX.Fields.PW_LIFETIME },

                /* 210 */{ FIX.MsgTag.GREET_MSG1, FIX.Fields.GREET_MSG1 },
                /* 229 */{ FIX.MsgTag.ONLINE, FIX.Fields.ONLINE },	    	
                /* 230 */{ FIX.MsgTag.STYLE, FIX.Fields.STYLE },	    		
                /* 231 */{ FIX.MsgTag.TICKER, FIX.Fields.TICKER },	    	
                /* 233 */{ FIX.MsgTag.TOOLTIP, FIX.Fields.TOOLTIP },	    	
                /* 207 */{ FIX.MsgTag.TICK_TITLE, FIX.Fields.TICK_TITLE },	    	
                /* 36  */{ FIX.MsgTag.UPGRADE, FIX.Fields.UPGRADE },
                /* 167 */{ FIX.MsgTag.ASSOC_REQ, FIX.Fields.ASSOC_REQ },

                /* 16  */{ FIX.MsgTag.MAX_PRICE_LEVELS, FIX.Fields.MAX_PRICE_LEVELS },

                /* 17  */{ FIX.MsgTag.SUBS_TYPE, FIX.Fields.SUBS_TYPE },

                /* 18  */{ FIX.MsgTag.MST_TM_OFF, FIX.Fields.MST_TM_OFF },
                /* 239 */{ FIX.MsgTag.ORDERBOOK, FIX.Fields.ORDERBOOK },
                /* 238 */{ FIX.MsgTag.TRANSACTION, FIX.Fields.TRANSACTION },
            };

        /// <summary>
        /// The inverse of TagFieldMap, with the same pairs reversed; an entry added to one map
        /// needs its mirror in the other so that lookups in both directions agree.
        /// </summary>
        public static IDictionary<int, int> FieldTagMap = new Dictionary<int, int>()
            {
                /* 1   */{ FIX.Fields.PROD_ID,FIX.MsgTag.PROD_ID },
                /* 2   */{ FIX.Fields.MSG_REGD, FIX.MsgTag.MSG_REGD },

                /* 3   */{ FIX.Fields.SYMBOL, FIX.MsgTag.SYMBOL },
                /* 4   */{ FIX.Fields.SHORT_DESC, FIX.MsgTag.SHORT_DESC },

                /* 7   */{ FIX.Fields.BID_REGD, FIX.MsgTag.BID_REGD },
                /* 8   */{ FIX.Fields.ASK_REGD, FIX.MsgTag.ASK_REGD },

                /* 10  */{ FIX.Fields.MKT_STATUS, FIX.MsgTag.MKT_STATUS },
                /* 11  */{ FIX.Fields.ADJ_TM, FIX.MsgTag.ADJ_TM },

                /* 12  */{ FIX.Fields.EXPDATE, FIX.MsgTag.EXPDATE },
                /* 13  */{ FIX.Fields.SYMNUM, FIX.MsgTag.SYMNUM },

                /* 21  */{ FIX.Fields.RET_VALUE, FIX.MsgTag.RET_VALUE },
                /* 22  */{ FIX.Fields.TEXT_MT, FIX.MsgTag.TEXT_MT },
                /* 23  */{ FIX.Fields.ATTACHMENT, FIX.MsgTag.ATTACHMENT  },
                /* 24  */{ FIX.Fields.LINK, FIX.MsgTag.LINK },
                /* 25  */{ FIX.Fields.BROKER, FIX.MsgTag.BROKER },
                /* 26  */{ FIX.Fields.MAIL_ID, FIX.MsgTag.MAIL_ID },

                /* 60  */{ FIX.Fields.CTRL_TYPE, FIX.MsgTag.CTRL_TYPE },

                /* 63  */{ FIX.Fields.URL, FIX.MsgTag.URL },
                /* 64  */{ FIX.Fields.APP_TEMPL, FIX.MsgTag.APP_TEMPL },
                /* 65  */{ FIX.Fields.APP_CONT, FIX.MsgTag.APP_CONT },
                /* 66  */{ FIX.Fields.CSESS_ID, FIX.MsgTag.CSESS_ID },

                /* 75  */{ FIX.Fields.TEAM, FIX.MsgTag.TEAM },

                /* 143 */{ FIX.Fields.VIEW_DELY, FIX.MsgTag.VIEW_DELY },
                /* 145 */{ FIX.Fields.XL_FOOTER, FIX.MsgTag.XL_FOOTER },

                /* 147 */{ FIX.Fields.RM_HIDX, FIX.MsgTag.RM_HIDX },

                /* 154 */{ FIX.Fields.EFF_ACTION, FIX.MsgTag.EFF_ACTION },

                /* 165 */{ FIX.Fields.CLIENT_TYP, FIX.MsgTag.CLIENT_TYP },
                /* 166 */{ FIX.Fields.PW_LIFETIME, FIX.MsgTag.PW_LIFETIME },
                /* 210 */{FIX.Fields.GREET_MSG1,FIX.MsgTag.GREET_MSG1},
                /* 229 */{FIX.Fields.ONLINE,FIX.MsgTag.ONLINE}, 	    	
                /* 230 */{FIX.Fields.STYLE,FIX.MsgTag.STYLE}, 		
                /* 231 */{FIX.Fields.TICKER,FIX.MsgTag.TICKER}, 	    	
                /* 233 */{FIX.Fields.TOOLTIP,FIX.MsgTag.TOOLTIP}, 	    	
                /* 207 */{FIX.Fields.TICK_TITLE,FIX.MsgTag.TICK_TITLE}, 	    	
                /* 36  */{FIX.Fields.UPGRADE,FIX.MsgTag.UPGRADE},
                /* 167 */{FIX.Fields.ASSOC_REQ,FIX.MsgTag.ASSOC_REQ},

                /* 16  */{ FIX.Fields.MAX_PRICE_LEVELS, FIX.MsgTag.MAX_PRICE_LEVELS },

                /* 17  */{ FIX.Fields.SUBS_TYPE, FIX.MsgTag.SUBS_TYPE },

                /* 18  */{ FIX.Fields.MST_TM_OFF, FIX.MsgTag.MST_TM_OFF },

                /* 239 */{ FIX.Fields.ORDERBOOK, FIX.MsgTag.ORDERBOOK },
                /* 238 */{ FIX.Fields.TRANSACTION, FIX.MsgTag.TRANSACTION },
        };

        /// <summary>
        /// Fields whose parts mergeDeltaData always appends, even in a conflatable message, instead
        /// of updating the first part with the same tag. mergeDeltaData looks up the body part's
        /// tag with ContainsKey only, so an entry stored with false would still count.
        /// </summary>
        public static IDictionary<int, bool> NotConflatableMap = new Dictionary<int, bool>()
            {
                /* 1   */{FIX.Fields.PROD_ID, true },
                /* 24  */{ FIX.Fields.LINK, true },
                /* 25  */{ FIX.Fields.BROKER, true },
                /* 22  */{ FIX.Fields.TEXT_MT, true },
            };

        /// <summary>
        /// Marks fields with true; it contains every key of NotConflatableMap plus many more, and
        /// like the other maps it must not repeat a key.
        /// </summary>
        public static IDictionary<int, bool> StaticFieldMap = new Dictionary<int, bool>()
            {
                /* 1   */{FIX.Fields.PROD_ID, true },

                /* 3   */{ FIX.Fields.SYMBOL, true },

                /* 4   */{ FIX.Fields.SHORT_DESC, true },
                /* 24  */{ FIX.Fields.LINK, true },
                /* 25  */{ FIX.Fields.BROKER, true },
                /* 22  */{ FIX.Fields.TEXT_MT, true },

                /* 13  */{ FIX.Fields.SYMNUM, true },

                /* 23  */{ FIX.Fields.ATTACHMENT, true  },

                /* 63  */{ FIX.Fields.URL, true },
                /* 64  */{ FIX.Fields.APP_TEMPL, true },
                /* 65  */{ FIX.Fields.APP_CONT, true },
                /* 66  */{ FIX.Fields.CSESS_ID, true },

                /* 75  */{ FIX.Fields.TEAM, true },

                /* 143 */{ FIX.Fields.VIEW_DELY, true },
                /* 145 */{ FIX.Fields.XL_FOOTER, true },

                /* 147 */{ FIX.Fields.RM_HIDX, true },

                /* 154 */{ FIX.Fields.EFF_ACTION, true },

                /* 165 */{ FIX.Fields.CLIENT_TYP, true },
                /* 166 */{ FIX.Fields.PW_LIFETIME, true },
                /* 210 */{FIX.Fields.GREET_MSG1,true},

                /* 211 */{ FIX.Fields.ASSOC_ID, true },
                /* 12  */{ FIX.Fields.EXPDATE, true },

                /* 207 */{FIX.Fields.TICK_TITLE,true}, 	    	
                /* 231 */{FIX.Fields.TICKER,true }, 	    	
                /* 230 */{FIX.Fields.STYLE,true }, 	    	
                /* 233 */{FIX.Fields.TOOLTIP,true}, 	    	
                /* 229 */{FIX.Fields.ONLINE,true}, 	    	
                /* 36  */{FIX.Fields.UPGRADE,true}, 	    	
                /* 167 */{FIX.Fields.ASSOC_REQ,true},

                /* 16  */{ FIX.Fields.MAX_PRICE_LEVELS, true },

                /* 17  */{ FIX.Fields.SUBS_TYPE, true },

                /* 18  */{ FIX.Fields.MST_TM_OFF, true },
            };

        /// <summary>
        /// Returns true for every field, whatever the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool isListOfField(MKDFeedField field)
        {
            return true;
        }
        #endregion

    }
}
