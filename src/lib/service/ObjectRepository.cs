using System;
using System.Collections.Generic;
using lib.info;
using lib.util;

namespace lib.service
{
	/// <summary>
	/// Hands out the server services by name. The class of each service is registered in the client's
	/// settings under "Service.name" (an assembly-qualified type name); one instance is kept per name.
	/// </summary>
	public class ObjectRepository
	{
		private static Dictionary<string, object> s_services = new Dictionary<string, object>();

		public static object getServerService(string a_name)
		{
			lock (s_services)
			{
				object l_service;
				if (s_services.TryGetValue(a_name, out l_service))
				{
					return l_service;
				}
				string l_className = ClientInfo.getSetting("Service." + a_name);
				if (Library.isEmpty(l_className))
				{
					throw new ArgumentException("No server service is registered under the name " + a_name);
				}
				Type l_type = Type.GetType(l_className, true);
				l_service = Activator.CreateInstance(l_type);
				s_services[a_name] = l_service;
				return l_service;
			}
		}
	}
}
