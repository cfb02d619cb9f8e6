namespace obmeno
{
	/// <summary>
	/// Constants of the client. It takes in the run control's constants (lib.runctrl.Constant: ipoALM ...),
	/// which code in the obmeno namespaces reaches as Constant.
	/// </summary>
	public class Constant : lib.runctrl.Constant
	{
		/// <summary>The yes and no of the flag columns (enabled_filter ...).</summary>
		public const string FLAG_YES = "Y";
		public const string FLAG_NO = "N";

		/// <summary>The names of the parts of an account's trading engine data (ITradingEngine.getCaccTradingEngineData).</summary>
		public class RelNames
		{
			public const string cacc_cash_pos = "cacc_cash_pos";
			public const string cacc_os_orders = "cacc_os_orders";
			public const string cacc_trades_detail = "cacc_trades_detail";
			public const string cacc_limits = "cacc_limits";
			public const string cacc_product_future_pos = "cacc_product_future_pos";
		}
	}
}
