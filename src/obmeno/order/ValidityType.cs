namespace obmeno.order
{
	/// <summary>Validity codes of an order (the order condition panel's validity list).</summary>
	public class ValidityType
	{
		public const string TODAY = "TODAY";
		public const string DAY = "DAY";
	}
}
