using System;
using System.Data;
using lib.service;
using lib.util;
using obmeno.info;
using obmeno.order;

namespace mts.core.global
{
	/// <summary>
	/// The order enquiry: pages of a client account's orders, taken from the orders of the account that it
	/// keeps from the trading engine (the cache).
	/// </summary>
	public class OrderEnquiry
	{
		public EnquiryConfig EnquiryConfig = new EnquiryConfig();

		private DataTable m_orders;
		private string m_cacc_id;

		/// <summary>
		/// A page of the account's orders: a_count orders from the a_start-th on, of the product and the
		/// order status when given. The account's orders are asked from the trading engine again when
		/// a_refresh is set or another account is asked for.
		/// </summary>
		public DataTable requestOrderListFromCache(string a_cacc_id, string a_product_id, string a_status, int a_start, int a_count, bool a_refresh)
		{
			if (a_refresh || m_orders == null || m_cacc_id != a_cacc_id)
			{
				ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
				m_orders = l_engine.getCaccOrders(a_cacc_id);
				m_cacc_id = a_cacc_id;
			}
			DataTable l_page = m_orders.Clone();
			int l_matched = 0;
			foreach (DataRow l_row in m_orders.Rows)
			{
				if (!Library.isEmpty(a_product_id) && Library.toString(l_row["product_id"]) != a_product_id)
				{
					continue;
				}
				if (!Library.isEmpty(a_status) && Library.toString(l_row["order_status"]) != a_status)
				{
					continue;
				}
				if (l_matched >= a_start && l_page.Rows.Count < a_count)
				{
					l_page.ImportRow(l_row);
				}
				l_matched++;
			}
			return l_page;
		}
	}
}
