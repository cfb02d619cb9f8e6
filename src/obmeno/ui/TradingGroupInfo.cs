namespace obmeno.ui
{
	/// <summary>
	/// A trading group of a product (the securities portfolio page's retrieveProductTradingGroup). ViewMainMTS.cs,
	/// left out of the build, declares the same class with its fields.
	/// </summary>
	public class TradingGroupInfo
	{
	}
}
