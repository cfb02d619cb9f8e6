using System;

namespace obmeno.pricefeed
{
	/// <summary>
	/// A price quote received for a registered product; no data for Disconnected/Reconnected.
	/// </summary>
	public class PriceQuoteReceiverEventArgs : EventArgs
	{
		public PriceQuoteData data;

		public PriceQuoteReceiverEventArgs(PriceQuoteData a_data)
		{
			data = a_data;
		}
	}
}
