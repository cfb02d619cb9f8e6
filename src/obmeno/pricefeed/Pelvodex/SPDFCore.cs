using System;
using obmeno.pricefeed.Pelvodex.connector;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>The core of the feed gateway: the one instance, its configuration, the locks its services share and its data-ready event.</summary>
	public class SPDFCore
	{
		public static SPDFCore g_instance = new SPDFCore();

		/// <summary>The gateway's configuration, by group.</summary>
		public SPDFConfig config = new SPDFConfig();

		/// <summary>Held while the users' settings (their kick-out state) change, and while the back end's web services are asked.</summary>
		public static readonly object userSettingLock = new object();
		public static readonly object httpServicesLock = new object();

		/// <summary>Raised with each packet the gateway's feed makes ready.</summary>
		public event EventHandler<PelvodexApiDataEventArgs> Pelvodex_data_ready_message;
	}
}
