using System;

namespace lib.message
{
	/// <summary>A string argument or reply of a marshalled call.</summary>
	[Serializable]
	public class StringMessage : IMarshalableMessage
	{
		private string m_value;

		public StringMessage()
		{
		}

		public StringMessage(string a_value)
		{
			m_value = a_value;
		}

		public string getValue()
		{
			return m_value;
		}
	}
}
