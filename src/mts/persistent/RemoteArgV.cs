using System;

namespace mts.persistent
{
	/// <summary>One argument, result or error of a remote call, as the call's debug output shows it.</summary>
	public class RemoteArgV
	{
		private string m_type;
		private string m_name;
		private object m_value;

		public RemoteArgV(string a_type, string a_name, object a_value)
		{
			m_type = a_type;
			m_name = a_name;
			m_value = a_value;
		}

		public RemoteArgV(string a_name, object a_value)
			: this(a_value == null ? "null" : a_value.GetType().Name, a_name, a_value)
		{
		}

		public RemoteArgV(Exception a_error, string a_name)
			: this(a_error.GetType().Name, a_name, a_error.Message)
		{
		}

		public override string ToString()
		{
			return m_type + " " + m_name + " = " + (m_value == null ? "null" : m_value.ToString());
		}
	}
}
