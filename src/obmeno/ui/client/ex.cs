namespace obmeno.ui.client
{
	/// <summary>
	/// Code values of the client screens' code lists, set by constant.
	/// </summary>
	public static class ex
	{
		/// <summary>Alert types of the risk control alert messages: a risk event, start of day, end of day.</summary>
		public const string ALERT_TYPE_RISK_EVENT = "RISK_EVENT";
		public const string ALERT_TYPE_SOD = "SOD";
		public const string ALERT_TYPE_EOD = "EOD";
	}
}
