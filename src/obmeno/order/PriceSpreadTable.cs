using System.Collections.Generic;

namespace obmeno.order
{
	/// <summary>
	/// The price spread table of a price spread code: its bands (codes) in rising price order, and
	/// delta, the spread of the band that the checker's current price falls in.
	/// </summary>
	public class PriceSpreadTable
	{
		public string psCode;
		public List<PriceSpreadRange> codes = new List<PriceSpreadRange>();
		public decimal delta;

		public PriceSpreadTable(string a_ps_code)
		{
			this.psCode = a_ps_code;
		}

		/// <summary>
		/// The number of bands.
		/// </summary>
		public int size
		{
			get { return codes.Count; }
		}

		/// <summary>
		/// The band a price stepping up from a_price is in (lower &lt;= price &lt; upper); below the
		/// table the first band, above it the last.
		/// </summary>
		public PriceSpreadRange findUp(decimal a_price)
		{
			foreach (PriceSpreadRange l_range in codes)
			{
				if (a_price < l_range.upper)
				{
					return l_range;
				}
			}
			return codes[codes.Count - 1];
		}

		/// <summary>
		/// The band a price stepping down from a_price is in (lower &lt; price &lt;= upper); below the
		/// table the first band, above it the last.
		/// </summary>
		public PriceSpreadRange findDown(decimal a_price)
		{
			foreach (PriceSpreadRange l_range in codes)
			{
				if (a_price <= l_range.upper)
				{
					return l_range;
				}
			}
			return codes[codes.Count - 1];
		}
	}
}
