/*
 * Serializable set of criteria for querying fund orders, with date range, reference, paging and
 * language fields.
 */
using System;


namespace obmeno.order
{
	[Serializable]
	public class FundOrdersFilter
	{
		public FundOrdersFilter()
		{
		}

		public string lang;
		public string client_acc_id;
		public int orderAndTradesFilter;

		public DateTime from_date;
		public DateTime to_date;
		public string reference;
		public string ae_code;
		public int page;
		public int page_count;
		public DateTime date_time;
		public DateTime dealing_date;
	}
}
