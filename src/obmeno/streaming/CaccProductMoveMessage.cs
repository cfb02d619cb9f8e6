using System;
using System.Data;

using lib.streaming;

namespace obmeno.streaming
{
	/// <summary>
	/// The stock movements of client accounts that the server broadcasts (rows with client_acc_id, exchange_code, product_code, avail_qty ...).
	/// </summary>
	[Serializable]
	public class CaccProductMoveMessage : StreamingMessage
	{
		public DataTable data;

		public CaccProductMoveMessage()
		{
		}

		public CaccProductMoveMessage(DataTable a_data)
		{
			data = a_data;
		}
	}
}
