using System;
using System.Collections.Generic;

namespace lib.core
{
	/// <summary>Keeps one factory for each kind of named instance (connections and the like).</summary>
	public class InstanceManager
	{
		private Dictionary<Type, object> m_factories = new Dictionary<Type, object>();

		public InstanceFactory<T> getFactory<T>() where T : class
		{
			lock (m_factories)
			{
				object l_factory;
				if (!m_factories.TryGetValue(typeof(T), out l_factory))
				{
					l_factory = new InstanceFactory<T>();
					m_factories[typeof(T)] = l_factory;
				}
				return (InstanceFactory<T>)l_factory;
			}
		}
	}
}
