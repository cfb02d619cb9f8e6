namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Constants of the market-data text lines (MKDText/MText). No file gives their values: these are the project's own, distinct.
	/// </summary>
	public class MKDConst
	{
		#region Text lines
		/// <summary>Most characters of one text line (its length is one byte).</summary>
		public const int MAX_CHAR_PERLINE = 255;
		/// <summary>Highest line number of a text message.</summary>
		public const int MAX_TEXT_ENTRY = 64;
		/// <summary>Shown before the size error of a line longer than it says.</summary>
		public const string MAX_TEXT = "MAX_TEXT ";
		/// <summary>Most characters of a list line shown.</summary>
		public const int LEN_L_INDI = 80;
		/// <summary>The character of a line that is no list.</summary>
		public const char NON_LIST = ' ';
		/// <summary>The prefix of a line that is neither a quote nor a list echo.</summary>
		public static readonly char[] LIST_NON_QUOTE = { 'L', ':' };
		/// <summary>The first two characters of a quote line and of a list echo.</summary>
		public const string QUOTE_INDI = "QU";
		public const string ECHO_QUOTE_INDI = "QE";
		#endregion

		#region Quote line kinds (the first character of a quote line)
		public const char QUO_TIMESTAMP = 'B';
		public const char QUO_DAY_TRADE_HIGH = 'H';
		public const char QUO_DAY_TRADE_LOW = 'L';
		public const char QUO_STL_PRICE = 'S';
		public const char QUO_PREV_STL_PRICE = 'P';
		public const char QUO_STATE = 'E';
		public const char QUO_BB = 'C';
		public const char QUO_MIDDLE = 'M';
		public const char QUO_SA = 'D';
		public const char QUO_LAST = 'Z';
		/// <summary>The gaps a last-price line's count character stands above its value ('0' and, from '@', 16 more).</summary>
		public const int ASCII_GAP = 0x30;
		public const int ASCII_FAKE_GAP = 0x10;
		#endregion
	}
}
