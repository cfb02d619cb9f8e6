
namespace obmeno.constant
{
	/// <summary>
	/// The modules a view's requests and stored column settings are kept under.
	/// </summary>
	public static class ModuleID
	{
		/// <summary>The order instruction module (the order book and journal).</summary>
		public const string ORDER_INST = "ORDER_INST";
		/// <summary>The settings group for every year (the settings are not kept per year).</summary>
		public const string YYYY = "YYYY";
	}
}
