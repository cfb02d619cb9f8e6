namespace obmeno.pricefeed
{
	/// <summary>
	/// Price quote attribute codes as the order screens name them (PQMapping.getAttribute).
	/// </summary>
	public class PQ
	{
		/// <summary>
		/// The price depth a click places an order into: sell1 the bid queue (a sell hits the bid),
		/// buy1 the ask queue (a buy lifts the ask).
		/// </summary>
		public class AttrCode
		{
			public const int sell1 = (int)PQFieldList.BID;
			public const int buy1 = (int)PQFieldList.ASK;
		}
	}
}
