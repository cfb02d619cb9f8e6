using System;


namespace obmeno.order
{
	/// <summary>
	/// Fund fee terms. The order journal stores a fee's rounding method as the number of a
	/// RoundingMethod and shows its name.
	/// </summary>
	public class FundFees
	{
		public enum RoundingMethod
		{
			Round = 0,
			Truncate = 1
		}
	}
}
