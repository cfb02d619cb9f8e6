using System.Data;

using lib.data;
using lib.info;

namespace lib.client
{
	/// <summary>
	/// The client's shared code tables, read from the server: the product settings (price spread
	/// groups with their ticks) by query InfoManager.GetProductSetting, and the order condition tables.
	/// </summary>
	public class InfoManager
	{
		private static readonly InfoManager s_instance = new InfoManager();
		private readonly OrderConditionInfo m_orderCondition = new OrderConditionInfo();

		public static InfoManager Instance
		{
			get { return s_instance; }
		}

		/// <summary>The product settings; a_ps_code picks one group, null gives all.</summary>
		public DataTable getProductSetting(string a_ps_code)
		{
			ParameterRow l_parameter = new ParameterRow();
			if (a_ps_code != null)
			{
				l_parameter.addParameter("PS_CODE", a_ps_code);
			}
			return ClientInfo.CurrentDBEngine.retrieveTable("InfoManager.GetProductSetting", l_parameter);
		}

		/// <summary>The order condition tables.</summary>
		public OrderConditionInfo getOrderCondition()
		{
			return m_orderCondition;
		}
	}
}
