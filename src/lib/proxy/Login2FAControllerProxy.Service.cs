using obmeno.interfaces;

namespace lib.proxy
{
	/// <summary>
	/// The other half of the 2FA controller's server stub: the inner stub that the handlers call
	/// forwards to the 2FA controller (host) of the stub that made it.
	/// </summary>
	public partial class Login2FAControllerProxy
	{
		/// <summary>The server's 2FA controller that the stub serves.</summary>
		public ILogin2FAController host;

		private Login2FAControllerProxy m_outer;

		public void setLogin2FAControllerProxy_setService(Login2FAControllerProxy a_outer)
		{
			m_outer = a_outer;
		}

		public string getRefNum(string a_caccID, string a_theSolicitor)
		{
			return m_outer.host.getRefNum(a_caccID, a_theSolicitor);
		}

		public bool Preview2FA_Auth_Status(string a_RefNum, string a_caccID)
		{
			return m_outer.host.Preview2FA_Auth_Status(a_RefNum, a_caccID);
		}

		public string[] Preview2FA_Auth_Success()
		{
			return m_outer.host.Preview2FA_Auth_Success();
		}

		public bool Check2FA_Auth_Status(string a_RefNum, string a_caccID)
		{
			return m_outer.host.Check2FA_Auth_Status(a_RefNum, a_caccID);
		}

		public void Validate_2FA_Auth(string a_RefNum, string a_caccID)
		{
			m_outer.host.Validate_2FA_Auth(a_RefNum, a_caccID);
		}

		public void purgeExpired_Auth()
		{
			m_outer.host.purgeExpired_Auth();
		}
	}
}
