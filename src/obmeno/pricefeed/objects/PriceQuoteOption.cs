using System;

namespace obmeno.pricefeed.objects
{
	/// <summary>
	/// The quote of an option: a PriceQuoteData whose product is an option.
	/// </summary>
	public class PriceQuoteOption : PriceQuoteData
	{
	}
}
