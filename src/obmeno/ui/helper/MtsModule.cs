namespace obmeno.ui.helper
{
	/// <summary>
	/// The ids, titles and module names of the CRS screens.
	/// </summary>
	public class MtsModule
	{
		/// <summary>The id the CRS data modules are made under.</summary>
		public const string MODID = "MTS";
		/// <summary>The title of the client CRS screens.</summary>
		public const string TITLEPAGE_USER_CLIENTCRSUPLOAD = "Client CRS Upload";
		/// <summary>The module of the CRS controlling persons.</summary>
		public const string CRSCP_NAME = "CRSCP";
		/// <summary>The module of the client CRS upload.</summary>
		public const string CLIENTCRSUPLOAD_NAME = "CLIENTCRSUPLOAD";
	}
}
