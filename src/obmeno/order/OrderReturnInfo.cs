using System;

namespace obmeno.order
{
	/// <summary>
	/// What the trading engine answers to a place, amend or cancel.
	/// </summary>
	[Serializable]
	public class OrderReturnInfo
	{
		public string order_id;
		public string order_no;
		public int returnCode;
		public object returnValue;
		public string message;
		public bool messageDirectShow;
	}
}
