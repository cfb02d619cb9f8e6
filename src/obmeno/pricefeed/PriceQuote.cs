using System.Globalization;

namespace obmeno.pricefeed
{
	/// <summary>A product's last quote (PriceQuoteConnector.getPriceQuote), read as numbers.</summary>
	public class PriceQuote
	{
		private PriceQuoteData m_data;

		public PriceQuote(PriceQuoteData a_data)
		{
			m_data = a_data;
		}

		public double getAccurateBidPrice()
		{
			return toDouble(m_data.getValue(PQField.BID));
		}

		public double getAccurateOfferPrice()
		{
			return toDouble(m_data.getValue(PQField.Ask));
		}

		private static double toDouble(string a_value)
		{
			double l_value;
			return double.TryParse(a_value, NumberStyles.Any, CultureInfo.InvariantCulture, out l_value) ? l_value : 0;
		}
	}
}
