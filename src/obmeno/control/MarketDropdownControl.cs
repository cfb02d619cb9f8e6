namespace obmeno.control
{
	/// <summary>
	/// The dropdown of the markets (the EXCHANGE lookup) an order screen sends to.
	/// </summary>
	public class MarketDropdownControl : TextBoxExchange
	{
		/// <summary>The market code selected in the dropdown.</summary>
		public string getMarketCode()
		{
			return this.TextString;
		}
	}
}
