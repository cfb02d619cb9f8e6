/*
 * Byte ids for exchanges, 1 through 10, with 0 held back as RESERVED; declaring them as byte keeps
 * each id within one byte.
 */
namespace obmeno.pricefeed.Pelvodex
{
    public static class ExchangeCodes
    {
        public const byte RESERVED = 0;
        public const byte VELTEVEL = 1;
        public const byte HKF = 2;
        public const byte HSI = 3;
        public const byte SSE = 4;
        public const byte SZSE = 5;
        public const byte CSI = 6;
        public const byte CME = 7;
        public const byte CBOT = 8;
        public const byte NYMEX = 9;
        public const byte COMEX = 10;
    }
}
