using System;

namespace obmeno.ui.view
{
	/// <summary>
	/// Names the maintenance pages use: named queries (INQ_), columns of their rows (FIELD_, C_), charge
	/// types and the functions they open (VIEW_).
	/// </summary>
	public class AppConstants
	{
		#region queries
		public const string INQ_EXCHANGE = "AppConstants.InqExchange";
		public const string INF_GET_CURRENCIES = "AppConstants.InfGetCurrencies";
		#endregion

		#region columns
		public const string C_CHANNEL_ONLY_SENDER = "channel_only_sender";
		public const string C_CHANNEL_ONLY_RECEIVER = "channel_only_receiver";
		public const string FIELD_CHANNEL_ONLY_SENDER = C_CHANNEL_ONLY_SENDER;
		public const string FIELD_CHANNEL_ONLY_RECEIVER = C_CHANNEL_ONLY_RECEIVER;
		public const string FIELD_CHANNEL_FIX_RT_SEND_COMP_ID = "fix_rt_send_comp_id";
		public const string FIELD_CHANNEL_FIX_RT_TARGET_COMP_ID = "fix_rt_target_comp_id";
		public const string FIELD_EXCHANGE_CODE = "exchange_code";
		public const string FIELD_COMM_TYPE = "comm_type";
		public const string FIELD_PRODUCT_TYPE = "product_type";
		public const string FIELD_PRODUCT_SUB_TYPE = "product_sub_type";
		public const string FIELD_RTG_CD = "rtg_cd";
		public const string FIELD_CURR_CD = "curr_cd";
		#endregion

		#region charge types
		public const string CHARGE_STAMP_DUTY = "STAMP";
		#endregion

		#region functions
		public const string VIEW_ROUTING_EXCH_INPUT = "MTS.RoutingGroup";
		#endregion

		/// <summary>A contract type (product sub type) of a charge: its code is the product_sub_type value.</summary>
		public class CONTRACT_TYPE
		{
			private string m_code;
			private string m_name;

			public CONTRACT_TYPE(string a_code, string a_name)
			{
				m_code = a_code;
				m_name = a_name;
			}

			public string toString()
			{
				return m_code;
			}

			public override string ToString()
			{
				return m_name;
			}
		}
	}
}
