using lib.info;

namespace lib.util
{
	public class DemoTestUtils
	{
		/// <summary>Whether this client runs for a demo user (setting DemoUser is "Y").</summary>
		public static bool isUserDemo()
		{
			return ClientInfo.getSetting("DemoUser") == "Y";
		}
	}
}
