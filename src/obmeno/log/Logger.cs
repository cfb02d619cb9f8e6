using System.Collections.Generic;
using lib.util;

namespace obmeno.log
{
	/// <summary>A named log of the client (one a file name, "PriceFeed.log"): its lines go to the debug output under that name.</summary>
	public class Logger
	{
		private static Dictionary<string, Logger> s_logs = new Dictionary<string, Logger>();
		private string m_name;

		private Logger(string a_name)
		{
			m_name = a_name;
		}

		public static Logger getLog(string a_name)
		{
			lock (s_logs)
			{
				Logger l_log;
				if (!s_logs.TryGetValue(a_name, out l_log))
				{
					l_log = new Logger(a_name);
					s_logs[a_name] = l_log;
				}
				return l_log;
			}
		}

		public void log(string a_line)
		{
			Library.debugOut(m_name, a_line);
		}
	}
}
