using System;
using System.Data;

using lib.streaming;
using lib.util;

namespace obmeno.streaming
{
	/// <summary>
	/// Chooses the trades and the cash and stock movements of one client account (client_acc_id) for the
	/// client portfolio screens.
	/// </summary>
	[Serializable]
	public class ClientPortfolioFilter : StreamingFilter
	{
		public string client_acc_id;

		public ClientPortfolioFilter()
			: base()
		{
		}

		public override bool filter(StreamingMessage a_obj)
		{
			if (Library.isEmpty(client_acc_id))
			{
				return false;
			}
			DataTable l_data = null;
			if (a_obj is TradeJournalMessage)
			{
				l_data = ((TradeJournalMessage)a_obj).data;
			}
			else if (a_obj is CaccProductMoveMessage)
			{
				l_data = ((CaccProductMoveMessage)a_obj).data;
			}
			else if (a_obj is CaccCashMoveMessage)
			{
				l_data = ((CaccCashMoveMessage)a_obj).data;
			}
			if (l_data == null || !l_data.Columns.Contains("client_acc_id"))
			{
				return false;
			}
			foreach (DataRow l_row in l_data.Rows)
			{
				if (Library.toString(l_row["client_acc_id"]) == client_acc_id)
				{
					return true;
				}
			}
			return false;
		}
	}
}
