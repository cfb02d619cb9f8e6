using System;
using lib.info;

namespace lib.util
{
	/// <summary>
	/// Client-side helpers of the framework. Only the members the screens of client accounts, cash and
	/// stock movement call are here: the server's clock.
	/// </summary>
	public class ClientLib
	{
		/// <summary>The server's date and time, read from the database engine.</summary>
		public static DateTime getServerSysDateTime()
		{
			return ClientInfo.CurrentDBEngine.getSysDateTime();
		}

		/// <summary>The server's date (time of day cut off).</summary>
		public static DateTime getServerSysDate()
		{
			return getServerSysDateTime().Date;
		}
	}
}
