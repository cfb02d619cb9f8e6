using System;

namespace obmeno.order
{
	/// <summary>
	/// The order (or its amendment) that an approver approves or rejects.
	/// </summary>
	[Serializable]
	public class OrderApprovalInfo
	{
		public string order_id;
		public string cr_amend_id;
		public string reject_reason;
	}
}
