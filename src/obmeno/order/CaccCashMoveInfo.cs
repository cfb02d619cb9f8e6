using System;

namespace obmeno.order
{
	/// <summary>
	/// A cash deposit or withdrawal of a client account, as the cash movement screens send it to the
	/// trading engine; the engine gives it its id.
	/// </summary>
	[Serializable]
	public class CaccCashMoveInfo
	{
		public string id;
		public string client_acc_id;
		public string ccy;
		public string tran_type;
		public decimal amount;
		public string status;
		public DateTime bank_time;
		public string bank_acc_id;
		public string cheque_no;
		public string remark;
		public string remark1;
		public string remark2;
		public string remark3;
		public string remark4;
		public string remark5;

		public string Remark
		{
			get { return remark; }
			set { remark = value; }
		}

		/// <summary>Insert for a movement the engine has not yet given an id, else update.</summary>
		public string OpCode
		{
			get { return string.IsNullOrEmpty(id) ? obmeno.common.constant.MTSConstants.OP_INSERT : obmeno.common.constant.MTSConstants.OP_UPDATE; }
		}
	}
}
