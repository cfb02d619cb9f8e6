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

		#region as the withdrawal requests name them
		public string cpm_client_acc_id;
		public int cpm_prod_id;
		public int cpm_prod_subtype_feature_value_rid;
		public string cpm_broker_branch_code;
		public decimal cpm_quantity;
		public int cpm_qty_left;
		public string cpm_status;
		public decimal cpm_oth_rate;
		public string cpm_client_remark;
		#endregion
	}
}
