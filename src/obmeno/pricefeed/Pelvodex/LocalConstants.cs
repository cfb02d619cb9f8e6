namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Text constants of the feed's text streams.</summary>
	public class LocalConstants
	{
		/// <summary>Line feed.</summary>
		public const string LF = "\n";
	}
}
