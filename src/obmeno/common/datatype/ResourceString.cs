using System;

namespace obmeno.common.datatype
{
	/// <summary>
	/// A text with the values it is formatted with, formatted when it is shown (so a debug line
	/// costs nothing while debug output is off).
	/// </summary>
	public class ResourceString
	{
		private readonly string m_text;
		private readonly object[] m_args;

		public ResourceString(string a_text, params object[] a_args)
		{
			m_text = a_text;
			m_args = a_args;
		}

		public override string ToString()
		{
			if (m_args == null || m_args.Length == 0)
			{
				return m_text;
			}
			try
			{
				return string.Format(m_text, m_args);
			}
			catch (FormatException)
			{
				return m_text + " " + string.Join(" ", m_args);
			}
		}
	}
}
