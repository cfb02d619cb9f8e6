namespace obmeno.order
{
	/// <summary>
	/// One band of a price spread table: prices from lower up to upper step by spread.
	/// </summary>
	public class PriceSpreadRange
	{
		public decimal lower;
		public decimal upper;
		public decimal spread;

		public PriceSpreadRange(decimal a_lower, decimal a_upper, decimal a_spread)
		{
			this.lower = a_lower;
			this.upper = a_upper;
			this.spread = a_spread;
		}

		public override string ToString()
		{
			return lower + "-" + upper + ":" + spread;
		}
	}
}
