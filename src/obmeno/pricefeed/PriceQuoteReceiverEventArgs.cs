using System;

namespace obmeno.pricefeed
{
	/// <summary>
	/// A price quote received for a registered product; no data for Disconnected/Reconnected.
	/// </summary>
	public class PriceQuoteReceiverEventArgs : EventArgs
	{
		public PriceQuoteData data;

		/// <summary>The name the quote was registered under (its product id).</summary>
		public string name
		{
			get { return data == null ? null : data.product_id; }
		}

		public PriceQuoteReceiverEventArgs(PriceQuoteData a_data)
		{
			data = a_data;
		}
	}
}
