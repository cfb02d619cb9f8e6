using obmeno.interfaces;

namespace lib.proxy
{
	/// <summary>
	/// The other half of the sub-account opening controller's server stub: the inner stub that the
	/// handlers call forwards to the controller (host) of the stub that made it.
	/// </summary>
	public partial class OBDEVANSubAccOpenControllerProxy
	{
		/// <summary>The server's sub-account opening controller that the stub serves.</summary>
		public IICBCSubAccOpenController host;

		private OBDEVANSubAccOpenControllerProxy m_outer;

		public void setOBDEVANSubAccOpenControllerProxy_setService(OBDEVANSubAccOpenControllerProxy a_outer)
		{
			m_outer = a_outer;
		}

		public string openSubAcct(string a_main_account, string a_ccy, string a_english_name)
		{
			return m_outer.host.openSubAcct(a_main_account, a_ccy, a_english_name);
		}

		public string openSubAcct(string a_client_acc_id, string a_main_account, string a_ccy, string a_english_name)
		{
			return m_outer.host.openSubAcct(a_client_acc_id, a_main_account, a_ccy, a_english_name);
		}

		public void writeCustomOSA(string a_full_msg)
		{
			m_outer.host.writeCustomOSA(a_full_msg);
		}

		public string readOSA()
		{
			return m_outer.host.readOSA();
		}

		public string openSubAcct_Fut(string a_main_account, string a_ccy, string a_english_name)
		{
			return m_outer.host.openSubAcct_Fut(a_main_account, a_ccy, a_english_name);
		}

		public string openSubAcct_Fut(string a_client_acc_id, string a_main_account, string a_ccy, string a_english_name)
		{
			return m_outer.host.openSubAcct_Fut(a_client_acc_id, a_main_account, a_ccy, a_english_name);
		}

		public void writeCustomOSA_Fut(string a_full_msg)
		{
			m_outer.host.writeCustomOSA_Fut(a_full_msg);
		}

		public string readOSA_Fut()
		{
			return m_outer.host.readOSA_Fut();
		}
	}
}
