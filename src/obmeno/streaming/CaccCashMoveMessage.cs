using System;
using System.Data;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// The cash movements of client accounts that the server broadcasts (rows with client_acc_id, ccy, amount, avail_base_amt).
	/// </summary>
	[Serializable]
	public class CaccCashMoveMessage : StreamingMessage
	{
		public DataTable data;

		public CaccCashMoveMessage()
		{
		}

		public CaccCashMoveMessage(DataTable a_data)
		{
			data = a_data;
		}
	}
}
