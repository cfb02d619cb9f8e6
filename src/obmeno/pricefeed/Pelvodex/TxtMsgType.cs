/*
 * Two-letter message type codes, grouped by their first letter: L for logon and disconnect, E and
 * S for the two registration sets, R for responses, D for unregistrations, and U for updates.
 * DISCONNECT is "LO", an L code, not a D code. UPDATE_SYS_MSG is "US", the same text as
 * MarketCode.US, so the two can only be told apart by where they are read.
 */
namespace obmeno.pricefeed.Pelvodex
{
    public static class TxtMsgType
    {
        public const string LOGON_REQ = "LN";
        public const string LOGON_RESP = "LR";
        public const string LOGON_PROXY = "LP";
        public const string DISCONNECT = "LO";
        public const string DISCONNECT_USER = "LU";
        public const string REG_INSTRUMENT = "EI";
        public const string REG_TEMPLATE = "ET";
        public const string REG_FIELDS = "EF";
        public const string REG_NEWS = "EN";
        public const string REGS_INSTRUMENT = "SI";
        public const string REGS_TEMPLATE = "ST";
        public const string REGS_FIELDS = "SF";
        public const string RESP_ST_DATA = "RD";
        public const string RESP_SS_DATA = "RS";
        public const string RESP_ERROR = "RE";
        public const string RESP_NEWS = "RN";
        public const string UNREG_ALL = "DA";
        public const string UNREG_INSTRUMENT = "DI";
        public const string UNREG_FIELDS = "DF";
        public const string UNREG_NEWS = "DN";
        public const string UPDATE_DATA = "UD";
        public const string UPDATE_SYS_MSG = "US";
        public const string UPDATE_NEWS = "UN";
        public const string UPDATE_HEARTBEAT = "UH";
    }
}
