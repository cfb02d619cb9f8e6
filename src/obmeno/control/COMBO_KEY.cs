namespace obmeno.control
{
	/// <summary>
	/// Lookup keys of the combos of this project (query Lookup.&lt;key&gt;).
	/// </summary>
	public class COMBO_KEY
	{
		public const string DOCUMENT = "DOCUMENT";
		public const string FUND_BROKER = "FUND_BROKER";
	}
}
