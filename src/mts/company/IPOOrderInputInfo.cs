using System;

namespace mts.company
{
	/// <summary>
	/// An IPO application of a client account as it is sent to the trading engine.
	/// </summary>
	[Serializable]
	public class IPOOrderInputInfo
	{
		public string ipo_id;
		public string client_acc_id;
		public decimal apply_qty;
		public decimal apply_amt;
		public string input_channel;
	}
}
