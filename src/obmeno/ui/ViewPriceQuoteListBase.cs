using System;
using lib.util;
using obmeno.common.DapforBusinessData;
using obmeno.pricefeed;

namespace obmeno.ui
{
	/// <summary>
	/// Base of the price lists that show one feeder (a row of the Dapfor grid) per product.
	/// </summary>
	public class ViewPriceQuoteListBase : ViewPriceQuote
	{
		#region feeder
		/// <summary>
		/// Sets the feeder of a_product_id from the quote values a_pq_values (indexed by PQField);
		/// an empty value leaves the feeder's value as it is.
		/// </summary>
		protected virtual void setFeederByPQData(Feeder feeder, Object[] a_pq_values, string a_product_id)
		{
			if (feeder == null || a_pq_values == null)
			{
				return;
			}
			for (int i = 0; i < a_pq_values.Length; i++)
			{
				object l_value = a_pq_values[i];
				if (Library.isEmpty(l_value))
				{
					continue;
				}
				switch ((PQField)i)
				{
					case PQField.Nominal: feeder.Nominal = Convert.ToDouble(l_value); break;
					case PQField.LastPrice: feeder.Last = Convert.ToDouble(l_value); break;
					case PQField.Bid: feeder.Bid = Convert.ToDouble(l_value); break;
					case PQField.Ask: feeder.Ask = Convert.ToDouble(l_value); break;
					case PQField.Open: feeder.Open = Convert.ToDouble(l_value); break;
					case PQField.Close: feeder.Close = Convert.ToDouble(l_value); break;
					case PQField.DayHigh: feeder.Hi = Convert.ToDouble(l_value); break;
					case PQField.DayLow: feeder.Low = Convert.ToDouble(l_value); break;
					case PQField.Volume: feeder.Volume = Library.toString(l_value); break;
				}
			}
		}
		#endregion
	}
}
