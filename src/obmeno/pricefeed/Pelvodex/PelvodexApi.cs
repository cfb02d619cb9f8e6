namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// Names of the gateway's configuration of its link to the feed: the group and its keys. No file gives them: the project's own.
	/// </summary>
	public class PelvodexApi
	{
		public const string SETTING_GROUP_ID = "PelvodexApi";
		public const string PARAM_COUNTRY_CODE = "country_code";
		public const string PARAM_PASSWORD = "password";
	}
}
