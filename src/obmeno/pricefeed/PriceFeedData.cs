using System;

namespace obmeno.pricefeed
{
	/// <summary>
	/// A price snapshot of a product: best bid and ask, the nominal (last) price and the previous close.
	/// The effective prices fall back on the other prices where one is missing (zero).
	/// </summary>
	[Serializable]
	public class PriceFeedData
	{
		public string exchange_code;
		public string product_code;
		public decimal bid;
		public decimal ask;
		public decimal nominal;
		public decimal prev_close;

		/// <summary>The bid, else the nominal, else the ask.</summary>
		public static decimal getEffectiveBid(decimal a_bid, decimal a_ask, decimal a_nominal)
		{
			return a_bid > 0 ? a_bid : (a_nominal > 0 ? a_nominal : a_ask);
		}

		/// <summary>The ask, else the nominal, else the bid.</summary>
		public static decimal getEffectiveAsk(decimal a_bid, decimal a_ask, decimal a_nominal)
		{
			return a_ask > 0 ? a_ask : (a_nominal > 0 ? a_nominal : a_bid);
		}

		public decimal getEffectiveBid()
		{
			return getEffectiveBid(bid, ask, getEffectiveNominal());
		}

		public decimal getEffectiveAsk()
		{
			return getEffectiveAsk(bid, ask, getEffectiveNominal());
		}

		/// <summary>The nominal price, else the previous close.</summary>
		public decimal getEffectiveNominal()
		{
			return nominal > 0 ? nominal : prev_close;
		}

		public string toDataString()
		{
			return exchange_code + "\t" + product_code + "\t" + bid + "\t" + ask + "\t" + nominal + "\t" + prev_close;
		}
	}
}
