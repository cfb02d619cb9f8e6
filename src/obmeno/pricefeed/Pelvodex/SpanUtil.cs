namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>String helpers of the feed's log lines.</summary>
	public class SpanUtil
	{
		/// <summary>a_text with every a_find replaced by a_replace.</summary>
		public static string replaceString(string a_text, string a_find, string a_replace)
		{
			return a_text.Replace(a_find, a_replace);
		}
	}
}
