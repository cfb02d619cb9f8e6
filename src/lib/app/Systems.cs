using System;
using lib.info;
using lib.local.@enum;

namespace lib.app
{
	/// <summary>
	/// The system the client runs in.
	/// </summary>
	public class Systems
	{
		/// <summary>The zone of this client, the setting DonatorZone (DEFAULT when not set).</summary>
		public static SystemZone getCurrentDonatorZone()
		{
			string l_zone = ClientInfo.getSetting("DonatorZone");
			SystemZone l_result;
			if (string.IsNullOrEmpty(l_zone) || !Enum.TryParse(l_zone.Trim(), true, out l_result))
			{
				return SystemZone.DEFAULT;
			}
			return l_result;
		}
	}
}
