using System;

namespace obmeno.ui
{
	/// <summary>
	/// A screen that shows one product (a quote detail, a price feed page, a price export) and follows
	/// the product picked in a linked price screen.
	/// </summary>
	public interface IViewPriceQuoteDetail
	{
		bool isExchangeSupported(string a_exchange);

		void setProduct(string a_exchange, string a_product_code);
	}
}
