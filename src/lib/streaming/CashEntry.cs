using System;
using System.Data;

namespace lib.streaming
{
	/// <summary>
	/// A cash movement of a client account as the position update server sends it: the row of a broadcast
	/// message (trade_msg_id, ccy, amount, client_rate, base_amount).
	/// </summary>
	public class CashEntry
	{
		public string tradeMsgId;
		public string ccyCode;
		public decimal amount;
		public decimal clientRate;
		public decimal baseAmount;

		public CashEntry(DataRow a_row)
		{
			tradeMsgId = Convert.ToString(a_row["trade_msg_id"]);
			ccyCode = Convert.ToString(a_row["ccy"]);
			amount = lib.core.ObjectConvert.ToDecimal(a_row["amount"]);
			clientRate = lib.core.ObjectConvert.ToDecimal(a_row["client_rate"]);
			baseAmount = lib.core.ObjectConvert.ToDecimal(a_row["base_amount"]);
		}
	}
}
