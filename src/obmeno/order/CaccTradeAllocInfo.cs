using System;
using System.Data;

namespace obmeno.order
{
	/// <summary>
	/// A trade allocation to a client account.
	/// </summary>
	[Serializable]
	public class CaccTradeAllocInfo
	{
		public string alloc_id;
		public string client_acc_id;
		public DateTime trade_date;
		public DataTable allocTrades;
	}
}
