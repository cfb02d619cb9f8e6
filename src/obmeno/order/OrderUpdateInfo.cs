using System;
using System.Data;

namespace obmeno.order
{
	/// <summary>
	/// An amendment of an order: its new price and quantity, with the channel it is amended from.
	/// </summary>
	[Serializable]
	public class OrderUpdateInfo
	{
		public string input_channel;
		public string order_id;
		public decimal price;
		public decimal qty;
		public string reference;
		public string reference1;
		public string hold_release_condition;
		public string sett_ccy;
		public string amend_status;
		public bool enablePriceWarningChecking = true;
		public bool enableApprovalWarning = true;
		/// <summary>The order row the amendment was made on, if the screen keeps it.</summary>
		[NonSerialized]
		public DataRow dataRow;

		public OrderUpdateInfo(string a_input_channel)
		{
			input_channel = a_input_channel;
		}
	}
}
