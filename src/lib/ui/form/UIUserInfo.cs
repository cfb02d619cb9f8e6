using System;

namespace lib.ui.form
{
	/// <summary>
	/// The user's information in a screen's business context: the time now on the server.
	/// </summary>
	public class UIUserInfo
	{
		/// <summary>The server's time now.</summary>
		public DateTime getSNow()
		{
			return lib.util.ClientLib.getServerSysDateTime();
		}
	}
}
