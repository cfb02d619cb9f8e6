/*
 * Defines char delimiters: printable ones such as '=', ',', '|' and '^', and the ASCII control
 * characters ETB (0x17) and FS, GS, RS, US (0x1C through 0x1F).
 */
namespace obmeno.pricefeed.Pelvodex
{
    public static class MsgSeparators
    {
        public const char EQUAL = '=';
        public const char COMMA = ',';
        public const char PIPE = '|';
        public const char AT = '@';
        public const char CARET = '^';
        public const char COLON = ':';
        public const char AMPERSAND = '&';
        public const char ETB = '\x17';
        public const char FS = '\x1C';
        public const char GS = '\x1D';
        public const char RS = '\x1E';
        public const char US = '\x1F';
    }
}
