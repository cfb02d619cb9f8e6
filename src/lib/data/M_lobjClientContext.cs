using lib.info;
using lib.security;

namespace lib.data
{
	/// <summary>The context of this client: the session it is logged in.</summary>
	public class M_lobjClientContext
	{
		public static M_lobjClientContext Current = new M_lobjClientContext();

		public SecuritySession Session
		{
			get { return AppInfo.CurrentSecuritySession; }
		}
	}
}
