namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The core of the feed gateway: the one instance and its configuration.</summary>
	public class SPDFCore
	{
		public static SPDFCore g_instance = new SPDFCore();

		/// <summary>The gateway's configuration, by group.</summary>
		public SPDFConfig config = new SPDFConfig();
	}
}
