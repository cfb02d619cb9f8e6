using System;
using System.IO;
using lib.info;

namespace obmeno.ui.helper
{
	/// <summary>
	/// The screens' configuration: the folder of their images (images beside the program), values by
	/// section and key (the client's settings "&lt;section&gt;.&lt;key&gt;") and the data modules' configurations.
	/// </summary>
	public static class VConfig
	{
		private static readonly VMainConfig s_mainConfig = new VMainConfig();

		public static string ImagesDir
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images"); }
		}

		public static VMainConfig MainConfig
		{
			get { return s_mainConfig; }
		}

		/// <summary>The value of a_key in a_section, or null when it has none.</summary>
		public static string GetValue(string a_section, string a_key)
		{
			return ClientInfo.getSetting(a_section + "." + a_key);
		}
	}
}
