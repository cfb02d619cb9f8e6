using System;

namespace obmeno.ui
{
	/// <summary>
	/// The order approval journal ("MTS.OrderApprovalJournal"), which other screens ask to approve or
	/// reject an order waiting for approval.
	/// </summary>
	public interface IViewOrderApproval
	{
		void approveOrder(string a_order_id);

		void rejectOrder(string a_order_id);
	}
}
