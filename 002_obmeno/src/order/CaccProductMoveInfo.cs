using System;

namespace obmeno.order
{
	/// <summary>
	/// A stock deposit or withdrawal of a client account (qty is negative for a withdrawal).
	/// </summary>
	[Serializable]
	public class CaccProductMoveInfo
	{
		public string id;
		public string client_acc_id;
		public string product_id;
		public decimal qty;
		public decimal price;
		public string status;
		public string remark;
	}
}
