using System;

namespace obmeno.pricefeed.objects
{
	/// <summary>
	/// The quote of a warrant: a PriceQuoteData whose product is a warrant.
	/// </summary>
	public class PriceQuoteWarrant : PriceQuoteData
	{
	}
}
