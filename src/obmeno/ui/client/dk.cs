namespace obmeno.ui.client
{
	/// <summary>
	/// Data keys: the names of the retrieve parameters the screens set by constant.
	/// </summary>
	public static class dk
	{
		/// <summary>Transaction type of a stock movement, as a retrieve condition.</summary>
		public const string CAS_PRO_TRAN_TYPE = "cas_pro_tran_type";
		/// <summary>Type of a risk control alert.</summary>
		public const string ALERT_TYPE = "alert_type";
		/// <summary>Description of a code.</summary>
		public const string DESC = "desc";
		/// <summary>A code; appended to a code value it gives the message key of the code's text.</summary>
		public const string CODE = "_code";
	}
}
