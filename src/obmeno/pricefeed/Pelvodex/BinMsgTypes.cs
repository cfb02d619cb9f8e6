using System;
using System.Collections.Generic;
using System.Collections;
namespace obmeno.pricefeed.Pelvodex
{
    /// <summary>
    /// Message type codes of the binary feed; MSG_TYPECOUNT stays last so it equals the number of
    /// types, 9.
    /// </summary>
    public enum BinMsgType
    {
        MSG_SYSTEM = 0,
        MSG_DEFINITION = 1,  // Definition Message
        MSG_REFRESH = 2,  // Refresh Message - send after logon and retrieve last data of each field
        MSG_UPDATE = 3,  // Update Message - for periodical updated to the clients
        MSG_MANDATE_UPD = 4,  // Mandatory Update Message - block by block mandatory update
        MSG_WITHDRAW = 5,  // Withdraw Message - Data is disable and leave to field filter by seq.
        MSG_KEEPALIVE = 6,  // Keep Alive Message - For Data Tansmission monitoring
        MSG_CLEANSING = 7,  //Cleansing Message: Typically used for re-startup of Distributor
        MSG_REFRESH_IND = 8,  //Refresh Indicator
        MSG_TYPECOUNT = 9
    };

    /// <summary>
    /// Logon message codes begin at 101, clear of the 0 to 8 range of BinMsgType.
    /// </summary>
    public enum BinMsgTypeF
    {
        MSG_LOGON = 101,
        MSG_LOGON_RESP = 102,
        MSG_TYPECOUNT = 103
    };

    /// <summary>
    /// Encoded body length in bytes of each fixed-size item; several members share a value, such as
    /// TmHM and MthD at 2, so a switch cannot list both.
    /// </summary>
    public enum MsgBodyLen
    {
        /// <summary>
        /// 3 bytes hold a time such as 12345678 for 12:34:56.789.
        /// </summary>
        TmHMS = 3,			// len bytes Double is a value of 12345678 to represent 12:34:56:789
        TmHM = 2,			// len bytes
        YrMthD = 4,			// Double is a value of 20070101 to represent 2007-01-01 
        MthD = 2,
        /// <summary>
        /// 3 + 2 = 5 bytes per order book entry.
        /// </summary>
        OrdBkEnt = 5,			// 3 byte Decimal value + 2 bytes USHORT.  
        /// <summary>
        /// 5 + 4 = 9 bytes per order book entry.
        /// </summary>
        OrdBkEntP = 9,			// 5 byte Decimal value + 4 bytes UINT32.
        TransItem = 20,
        /// <summary>
        /// Each spread table item takes 12 bytes.
        /// </summary>
        SprdTblItem = 12,		// Decimal + Decimal + 8 bytes byte[]
        DataLbl = 12,
        XMinLbl = 3,
        XDateLbl = 3,
        ChartMirolixVol = 24,
        BlockDef = 3,
        OlOrdBkEnt = 22
    };

    /// <summary>
    /// Body lengths for the logon message set; FOrdBkEnt matches OrdBkEntP at 9 bytes.
    /// </summary>
    public enum MsgBodyLenF
    {
        TmHMS = 3,			// len bytes Double is a value of 12345678 to represent 12:34:56:789
        TmHM = 2,			// len bytes
        YrMthD = 4,			// Double is a value of 20070101 to represent 2007-01-01 
        MthD = 2,
        FOrdBkEnt = 9,			// 5 byte Decimal value + 4 bytes UINT32.
        FTransItem = 16
    };

    /*
     * Message Data Type
     */

    public enum MsgDataType
    {
        /// <summary>
        /// Data type codes of field values; TYPESCOUNT stays last and equals the count, 39.
        /// </summary>
        UNDEFINED = 0,
        BYTE = 1,
        SHORT = 2,
        USHORT = 3,
        INT = 4,
        UINT = 5,
        LONG = 6,
        ULONG = 7,
        /// <summary>
        /// FLOAT keeps its code 8 but is not supported, so readers must not expect it.
        /// </summary>
        FLOAT = 8,     // Do not support
        DOUBLE = 9,
        TM_HMS = 10,
        TM_HM = 11,
        MTH_DATE = 12,
        YR_MTH_D = 13,
        ORD_BK_ENT = 14,
        ORD_BK = 15,
        ORD_BK_ENT_P = 16,
        ORD_BK_P = 17,
        BROKERQ = 18,       // Field Specific Data Type for Brokers' Queue same as ORD_BK_P
        TRANS = 19,
        TEXT = 20,
        MTEXT = 21,        // Multi String, String with '\n' EOL
        SLINE = 22,        //For Security Related Link + SmartText
        SPRD_TBL = 23,
        LINK = 24,
        TEMPLATE = 25,
        XLBL_MIN = 26,
        XLBL_MTH_D = 27,
        DLBL = 28,
        LCHARTS = 29,     // Line Charts Short Sequence
        LCHARTV = 30,    // Line Charts Variable Value
        BCHARTS = 31,          // Bar Charts Short Sequence
        BCHARTV = 32,
        NEWS = 33,              // News String
        TABLE = 34,
        SINT = 35,
        /* Data Type SINT is Signed Integer and has limited working range of -268435455 to +268435455.
         * The bits 29 is the sign and is actual value of 29 bits. It advantages are to make system process faster
         * and easier in display and printing.   
         */
        SLONG = 36,
        /* Data Type SLONG is Signed Integer and has limited working range of -2684354559999999999 to +2684354559999999999.
       * The bits 59 is the sign and is actual value of 59 bits. It advantages are to make system process faster
       * and easier in display and printing.   
       */
        OLORD_BK_ENT = 37,  //Shenzhen L2
        /// <summary>
        /// Codes 37 and 38 were added after SLONG, so TYPESCOUNT moved to 39.
        /// </summary>
        OLORD_BK = 38,
        TYPESCOUNT = 39
    }

    /// <summary>
    /// Shares the low codes with MsgDataType but adds field-specific types from 1001 up; OLORD_BK_F
    /// reuses 38 from OLORD_BK.
    /// </summary>
    public enum MsgDataTypeF
    {
        UNDEFINED = 0,
        BYTE = 1,
        SHORT = 2,
        USHORT = 3,
        INT = 4,
        UINT = 5,
        LONG = 6,
        ULONG = 7,
        TM_HMS = 10,
        TM_HM = 11,
        MTH_DATE = 12,
        YR_MTH_D = 13,
        SLINE = 22,        //For Security Related Link + SmartText
        ORD_BK_F = 1001,    // Field Specific Data Type 
        TRANS_F = 1002,
        OLORD_BK_F= 38
    }

    /// <summary>
    /// Command codes and size limits share one enum; maxRows 65535 and maxColumns 255 are the
    /// largest values of two-byte and one-byte unsigned counts.
    /// </summary>
    public enum TableConstants
    {  /*Table Message Master*/
        Clear = 0,
        Add = 1,
        Remove = 2,
        Refresh = 3,
        Update = 4,
        /// <summary>
        /// Definition at 255 sits apart from the command codes 0 to 4.
        /// </summary>
        Definition = 255,
        maxRows = 65535,
        maxColumns = 255
    }

    /// <summary>
    /// Largest whole-number part a SINT can hold at a given number of decimals; Decimal4 is
    /// Decimal3 divided by 10, dropping the remainder.
    /// </summary>
    public enum SIntLimit
    {
        Decimal3 = 268434,  // 268435456 * ((10 ^10) * 1000);
        Decimal4 = 26843,  // 268435456 * (10 ^10) * 10000
    }

    /// <summary>
    /// Connection states in declared order, numbered 0 to 7 by position.
    /// </summary>
    public enum CMSLoginStatus
    {
        Pending,
        Success,
        Failed,
        Kicked,
        VerifyDisconnect,
        Disconnected,
        Reconnect,
        Quitting,
        NotLogin
    };

    /// <summary>
    /// Reason codes for a kick-out; 0 means no reason was given.
    /// </summary>
    public enum KickOutMessageReturnCode
    {
        Undefined = 0,
        SystemMaintenance = 1,
        DuplicateLogin = 2,
        SubscriptionExpired = 3,
        UserProfileError = 4
    };
}
