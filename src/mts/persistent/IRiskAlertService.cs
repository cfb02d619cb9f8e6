using System;
using obmeno.pricefeed;

namespace mts.persistent
{
	/// <summary>
	/// The risk alert service: checks a price quote against the alert rules.
	/// </summary>
	public interface IRiskAlertService
	{
		void ValidatePriceQuote(PriceQuoteData a_data);
	}
}
