using System;

namespace obmeno.order
{
	/// <summary>
	/// An order to cancel, with the channel it is cancelled from.
	/// </summary>
	[Serializable]
	public class OrderCancelInfo
	{
		public string input_channel;
		public string order_id;
		public string reference;
		public string reference1;
		/// <summary>What follows the cancel (ProgTrade); null for a plain cancel.</summary>
		public string prog_trade;
		public string ip;

		public OrderCancelInfo(string a_input_channel)
		{
			input_channel = a_input_channel;
		}
	}
}
