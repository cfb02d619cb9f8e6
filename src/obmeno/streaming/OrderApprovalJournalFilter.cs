using System;
using System.Data;

namespace obmeno.streaming
{
	/// <summary>
	/// Chooses the orders that the order approval journal shows: journal orders (see JournalFilter)
	/// that wait for approval, or whose amendment does.
	/// </summary>
	[Serializable]
	public class OrderApprovalJournalFilter : JournalFilter
	{
		public OrderApprovalJournalFilter()
			: base()
		{
		}

		public bool isApprovalOrder(bool a_checkSetting, DataRow a_order)
		{
			if (!isJournalRow(a_checkSetting, a_order))
			{
				return false;
			}
			if (a_order.Table.Columns.Contains("cr_amend_status") && Convert.ToString(a_order["cr_amend_status"]) == obmeno.order.AmendStatus.WaitForApprove)
			{
				return true;
			}
			return Convert.ToString(a_order["order_status"]) == obmeno.order.OrderStatus.WaitForApprove;
		}
	}
}
