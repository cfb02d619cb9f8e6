using System;
using System.Data;

using lib.data;
using lib.info;

namespace lib.client
{
	/// <summary>
	/// The order condition code tables read from the server. A refresh call names the list wanted
	/// (order types, conditions, validities) with its filter; setupOrderCondition reads it, by the
	/// query "OrderCondition.&lt;list&gt;" with the filter and COMMON_FLAG.
	/// </summary>
	public class OrderConditionInfo
	{
		private string m_query = "OrderCondition.OrderCondition";
		private ParameterRow m_parameters = new ParameterRow();

		/// <summary>The list last read.</summary>
		public DataTable Current;

		public void refreshOrderValidity(DataKeyValue[] a_args)
		{
			refresh("OrderCondition.OrderValidity", a_args);
		}

		public void refreshConditionType(DataKeyValue[] a_args)
		{
			refresh("OrderCondition.ConditionType", a_args);
		}

		public void refreshOrderCondition(params DataKeyValue[] a_args)
		{
			refresh("OrderCondition.OrderCondition", a_args);
		}

		public void refreshOrderConditionByOrderType(string a_orderType, DataKeyValue[] a_args)
		{
			refresh("OrderCondition.OrderCondition", a_args);
			m_parameters.addParameter("DSP_ORDER_TYPE", a_orderType);
		}

		public void refreshOrderType(params DataKeyValue[] a_args)
		{
			refresh("OrderCondition.OrderType", a_args);
		}

		/// <summary>Reads the list named last.</summary>
		public void setupOrderCondition()
		{
			this.Current = ClientInfo.CurrentDBEngine.retrieveTable(m_query, m_parameters);
		}

		/// <summary>Reads the list named last, common conditions only ("Y") or the exchange's own ("N"), and hands it to a_callback.</summary>
		public void setupOrderCondition(string a_common, Func<DataTable, object> a_callback)
		{
			m_parameters.addParameter("COMMON_FLAG", a_common);
			setupOrderCondition();
			a_callback(this.Current);
		}

		private void refresh(string a_query, DataKeyValue[] a_args)
		{
			m_query = a_query;
			m_parameters = new ParameterRow();
			foreach (DataKeyValue l_arg in a_args)
			{
				// an empty value filters nothing
				if (l_arg.Value != null && l_arg.Value.ToString().Length > 0)
				{
					m_parameters.addParameter(l_arg.Key, l_arg.Value);
				}
			}
		}
	}
}
