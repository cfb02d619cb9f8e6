using System;
using lib.info;

namespace lib.common
{
	/// <summary>The business the user works for: its company code is the site logged in to.</summary>
	public class BusInfo
	{
		public string CCode
		{
			get { return AppInfo.CurrentSecuritySession.site_id; }
		}
	}
}
