using System;
using System.Configuration;

namespace obmeno
{
	/// <summary>
	/// Settings of the exchange calendars, read from the program's appSettings.
	/// </summary>
	public static class Setup
	{
		/// <summary>
		/// How many dated sessions an exchange calendar (MTSExchange) generates ahead: appSettings
		/// DefaultSessionCount, 10 when it is not set.
		/// </summary>
		public static int DefaultSessionCount
		{
			get
			{
				int l_count;
				string l_value = ConfigurationManager.AppSettings["DefaultSessionCount"];
				if (l_value == null || !int.TryParse(l_value, out l_count))
				{
					return 10;
				}
				return l_count;
			}
		}
	}
}
