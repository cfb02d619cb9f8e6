using System;

namespace obmeno.order
{
	/// <summary>
	/// A new order as the order input screens send it to the trading engine.
	/// </summary>
	[Serializable]
	public class OrderInputInfo
	{
		public string order_id;
		public string client_acc_code;
		public string exchange_code;
		/// <summary>The market chosen on the order screen (ViewOrderInputGlobal1's market dropdown).</summary>
		public string market;
		public string product_code;
		public string bs_flag;
		public string order_type;
		public decimal price;
		public decimal qty;
		public string order_class;
		public string order_validity;
		public string order_expiry_date;
		public string input_channel;
		public string cacc_order_id;
		public string reference;
		public string reference1;
		public string batch_id;
		public string hold_release_condition;
		public string approve_reason;
		public string exch_order_info;
		public string ip;
		public bool enableLargeLot;
		public bool enablePriceWarningChecking = true;
		public bool enableApprovalWarning = true;

		public OrderInputInfo()
		{
		}

		/// <summary>A copy of the order that has the same values.</summary>
		public OrderInputInfo Clone()
		{
			return (OrderInputInfo)MemberwiseClone();
		}

		/// <summary>The check of the screen before the save, while it runs (not sent).</summary>
		[NonSerialized]
		public OrderValidateEvent ev_validate;
	}
}
