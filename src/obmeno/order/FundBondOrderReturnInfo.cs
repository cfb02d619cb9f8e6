/*
 * Serializable result of a fund or bond order: ids, status, dealing date and an approval flag.
 */
using System;


namespace obmeno.order
{
	[Serializable]
	public class FundBondOrderReturnInfo 
	{
		public string order_id;
		public string order_no;
		public string order_status;
		public DateTime dealing_date;
		public bool isWaitingForApproval;
	}

}
