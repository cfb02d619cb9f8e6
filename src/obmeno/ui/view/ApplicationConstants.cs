using System;

namespace obmeno.ui.view
{
	/// <summary>Key columns of the application's tables, as the maintenance pages name them.</summary>
	public class ApplicationConstants
	{
		public const string C_EXCHANGE_CODE = "exchange_code";
		public const string C_CHANNEL_ID = "channel_id";
		public const string C_AE_GROUP_ID = "ae_group_id";
		public const string C_CCY = "ccy";
	}
}
