namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>Decimal constants of the feed.</summary>
	public class DecConst
	{
		/// <summary>Prices closer than this count as equal. No file gives the value: the project's own.</summary>
		public const decimal epsilon = 0.0000001m;
	}
}
