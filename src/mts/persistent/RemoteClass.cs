namespace mts.persistent
{
	/// <summary>A remote call as its debug output shows it: the stub's class, the method and its arguments.</summary>
	public class RemoteClass
	{
		private string m_fullName;
		private string m_method;
		private RemoteArgV[] m_args;

		public RemoteClass(string a_full_name, string a_name, string a_method, params RemoteArgV[] a_args)
		{
			m_fullName = a_full_name;
			m_method = a_method;
			m_args = a_args;
		}

		public override string ToString()
		{
			return m_fullName + "." + m_method + "(" + string.Join(", ", (object[])m_args) + ")";
		}
	}
}
