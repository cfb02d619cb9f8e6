using System;
using System.Collections.Generic;

namespace lib.core
{
	/// <summary>Gives the instance of a name, made once (by the type's constructor taking the name) and kept.</summary>
	public class InstanceFactory<T> where T : class
	{
		private Dictionary<string, T> m_instances = new Dictionary<string, T>();

		public T getInstance(string a_name)
		{
			string l_name = a_name ?? "";
			lock (m_instances)
			{
				T l_instance;
				if (!m_instances.TryGetValue(l_name, out l_instance))
				{
					l_instance = (T)Activator.CreateInstance(typeof(T), l_name);
					m_instances[l_name] = l_instance;
				}
				return l_instance;
			}
		}
	}
}
