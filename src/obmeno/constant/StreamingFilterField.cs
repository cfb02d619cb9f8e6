
namespace obmeno.constant
{
	/// <summary>
	/// The replacement lists (code to caption) of the order grid's code columns, by the code table they come from.
	/// </summary>
	public static class StreamingFilterField
	{
		public const string REP_INST_ID = "INST_ID";
		public const string REP_INPUT_CHANNEL = "INPUT_CHANNEL";
		public const string REP_CONDITION_CODE = "ORDER_CONDITION";
		public const string REP_ORDER_TYPE = "ORDER_TYPE";
		public const string REP_BS_FLAG = "BS_FLAG";
		public const string REP_ORDER_STATUS = "ORDER_STATUS";
		public const string REP_CR_ACTION = "CR_ACTION";
	}
}
