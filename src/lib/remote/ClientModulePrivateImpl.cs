using System.Collections.Generic;

namespace lib.remote
{
	/// <summary>
	/// A module of the client that holds service implementations of its own, by service name; a
	/// stub bound to it (AbstractServiceImpl.setClientModulePrivateImpl) calls the one of its name.
	/// </summary>
	public class ClientModulePrivateImpl
	{
		private Dictionary<string, ServiceImpl> m_services = new Dictionary<string, ServiceImpl>();

		public void addService(string a_service_name, ServiceImpl a_service)
		{
			lock (m_services)
			{
				m_services[a_service_name] = a_service;
			}
		}

		/// <summary>The implementation held under a_service_name, or null.</summary>
		public ServiceImpl getService(string a_service_name)
		{
			ServiceImpl l_service;
			lock (m_services)
			{
				m_services.TryGetValue(a_service_name, out l_service);
			}
			return l_service;
		}
	}
}
