using System;
using System.Data;

namespace obmeno.ui.core
{
	/// <summary>
	/// Reads the order fields of an order row (obmeno.order.DSOrders.orders) by name: the order type and the
	/// SP order sub type and validity type.
	/// </summary>
	public static class DataRowExtension
	{
		public static string OrderType(this DataRow a_row)
		{
			return a_row["order_type"].ToString();
		}

		public static string OrderSubType(this DataRow a_row)
		{
			return a_row["OrderSubType"].ToString();
		}

		public static string OrderValidType(this DataRow a_row)
		{
			return a_row["OrderValidType"].ToString();
		}

		public static bool IsOrderSubTypeNull(this DataRow a_row)
		{
			return a_row.IsNull("OrderSubType");
		}

		public static bool IsOrderValidTypeNull(this DataRow a_row)
		{
			return a_row.IsNull("OrderValidType");
		}
	}
}
