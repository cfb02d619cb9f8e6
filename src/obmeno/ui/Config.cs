using System;
using System.IO;

namespace obmeno.ui
{
	/// <summary>
	/// Where the client's own files lie: the data folder beside the program (layouts, the screens'
	/// config documents).
	/// </summary>
	public class Config
	{
		/// <summary>The data folder beside the program.</summary>
		public static string DataDir
		{
			get
			{
				return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			}
		}

		/// <summary>The config document of a screen's setting code: data/&lt;code&gt;.xml.</summary>
		public static string GetCfgPath(string a_setting_code)
		{
			return Path.Combine(DataDir, a_setting_code + ".xml");
		}
	}
}
