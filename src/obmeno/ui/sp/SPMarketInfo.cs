using System.Data;
using lib.data;
using lib.info;
using obmeno.order;

namespace obmeno.ui.sp
{
	/// <summary>
	/// The SP settings of an exchange or market (table sp_market_info: whether its orders take SP
	/// conditions, its order price bounds) and its list of SP order conditions (table sp_order_cond).
	/// An exchange without a row takes no conditions and has no price bounds.
	/// </summary>
	public class SPMarketInfo
	{
		private readonly string m_code;
		private readonly DataRow m_row;

		public SPMarketInfo(string a_code)
		{
			m_code = a_code;
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("market_code", a_code);
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("OBMENOGlobals.GetMarketInfo", l_conditions);
			m_row = (l_table == null || l_table.Rows.Count == 0) ? null : l_table.Rows[0];
		}

		#region public method
		/// <summary>The exchange's orders take the SP conditions (time to send, bull/bear, stops, OCO).</summary>
		public bool SP_ORDER_CONDITION
		{
			get { return m_row != null && m_row["sp_order_condition"].ToString() == "Y"; }
		}

		/// <summary>The order price bounds of the market.</summary>
		public SPMarketInfo getMarketOrderParams()
		{
			return this;
		}

		public object ORD_MIN_PRICE
		{
			get { return m_row == null ? (object)0m : m_row["ord_min_price"]; }
		}

		public object ORD_MAX_PRICE
		{
			get { return m_row == null ? (object)decimal.MaxValue : m_row["ord_max_price"]; }
		}

		/// <summary>The market's SP order conditions, in table DSSPOrderInputCondControl.SPOrderInputCondControlDataTable.TABLE_NAME.</summary>
		public DataSet getSPOrderCondition()
		{
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("market_code", m_code);
			DSSPOrderInputCondControl l_set = new DSSPOrderInputCondControl();
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("OBMENOGlobals.GetSPOrderCondition", l_conditions);
			if (l_table != null)
			{
				l_set.SPOrderInputCondControl.Merge(l_table, false, MissingSchemaAction.Ignore);
			}
			return l_set;
		}
		#endregion
	}
}
