
namespace obmeno.constant
{
	/// <summary>
	/// Names of the order API's methods and of the order journal's filter fields.
	/// </summary>
	public static class SystemConstants
	{
		public static class API
		{
			public const string UPDATE_ORDER = "updateOrder";
		}

		public static class FilterField
		{
			public const string ORDER_STATUS = "order_status";
			public const string INST_ID = "inst_id";
			public const string BS_FLAG = "bs_flag";
			public const string ACC_NO = "acc_no";
			public const string VALUE_FROM = "value_from";
			public const string VALUE_TO = "value_to";
			public const string QTY = "qty";
		}
	}
}
