using System;
using System.Collections.Generic;
using System.Reflection;

namespace lib.remote
{
	/// <summary>
	/// The base of the server stubs of lib.proxy (XxxProxy). setSecureServiceImpl registers the stub's
	/// handler methods under the service name; the client stub (XxxProxyImpl) calls invoke2 with the
	/// name, its own method and the packed arguments (obmeno.Binary.Version), and gets back the packed
	/// result of the handler named after the method and its argument count (e.g. getRefNum_2).
	/// </summary>
	public abstract class AbstractServiceImpl
	{
		private static Dictionary<string, AbstractServiceImpl> s_services = new Dictionary<string, AbstractServiceImpl>();
		private Dictionary<string, MethodBase> m_methods = new Dictionary<string, MethodBase>();

		/// <summary>Reads the table of named values that a call's bytes hold (the stubs whose handlers take "aData").</summary>
		protected Serializer serializer = new Serializer();

		/// <summary>Writes the reply's table of named values ("aReturnValue") as bytes.</summary>
		protected Deserializer deserializer = new Deserializer();

		/// <summary>The implementation that a stub bound to a client module (setClientModulePrivateImpl) calls.</summary>
		public ServiceImpl ServiceImpl;

		/// <summary>The stub that serves the service: this one.</summary>
		protected object instance
		{
			get { return this; }
		}

		public abstract void setSecureServiceImpl(string a_service_name);

		public void connectServerService()
		{
		}

		/// <summary>Binds the stub to the implementation that a_module holds under a_service_name.</summary>
		public void setClientModulePrivateImpl(ClientModulePrivateImpl a_module, string a_service_name)
		{
			ServiceImpl = a_module.getService(a_service_name);
		}

		protected void register(string a_service_name, MethodBase a_method)
		{
			lock (s_services)
			{
				s_services[a_service_name] = this;
				m_methods[a_method.Name] = a_method;
			}
		}

		/// <summary>Runs the handler of a_method on the stub registered under a_service_name; an exception of the handler is thrown here.</summary>
		public byte[] invoke2(string a_service_name, MethodBase a_method, byte[] a_data)
		{
			AbstractServiceImpl l_service;
			MethodBase l_handler = null;
			lock (s_services)
			{
				if (!s_services.TryGetValue(a_service_name, out l_service))
				{
					throw new ArgumentException("No remote service is registered under the name " + a_service_name);
				}
				l_service.m_methods.TryGetValue(a_method.Name + "_" + a_method.GetParameters().Length, out l_handler);
			}
			if (l_handler == null)
			{
				throw new MissingMethodException(a_service_name, a_method.Name);
			}
			object[] l_args = new object[] { a_data, null };
			try
			{
				l_handler.Invoke(l_service, l_args);
			}
			catch (TargetInvocationException ex)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
			}
			return (byte[])l_args[1];
		}
	}
}
