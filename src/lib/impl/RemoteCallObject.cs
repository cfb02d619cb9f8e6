using lib.bizlet;

namespace lib.impl
{
	/// <summary>Calls the method named a_action of a_target with a_params.</summary>
	public class RemoteCallObject : RemoteCall
	{
		private object m_target;
		private string m_action;
		private object[] m_params;

		public RemoteCallObject(object a_target, string a_action, object[] a_params)
		{
			m_target = a_target;
			m_action = a_action;
			m_params = a_params;
		}

		public override object call()
		{
			return m_target.GetType().InvokeMember(m_action, System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance
				| System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, m_target, m_params);
		}
	}
}
