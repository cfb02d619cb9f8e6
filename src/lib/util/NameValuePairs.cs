using System.Collections.Generic;

namespace lib.util
{
	/// <summary>
	/// "name=value;name=value" text read as pairs; a missing name gives null.
	/// </summary>
	public class NameValuePairs
	{
		private Dictionary<string, string> m_pairs = new Dictionary<string, string>();

		public NameValuePairs(string a_text)
		{
			if (Library.isEmpty(a_text))
			{
				return;
			}
			foreach (string l_pair in a_text.Split(';', '\n'))
			{
				int l_equal = l_pair.IndexOf('=');
				if (l_equal > 0)
				{
					m_pairs[l_pair.Substring(0, l_equal).Trim()] = l_pair.Substring(l_equal + 1).Trim();
				}
			}
		}

		public string this[string a_name]
		{
			get
			{
				string l_value;
				return m_pairs.TryGetValue(a_name, out l_value) ? l_value : null;
			}
			set { m_pairs[a_name] = value; }
		}

		/// <summary>No pairs yet; they are set by name and written out by ToString.</summary>
		public NameValuePairs()
			: this(null)
		{
		}

		/// <summary>The pairs as "name=value;name=value", in the order they were set.</summary>
		public override string ToString()
		{
			List<string> l_pairs = new List<string>();
			foreach (KeyValuePair<string, string> l_pair in m_pairs)
			{
				l_pairs.Add(l_pair.Key + "=" + l_pair.Value);
			}
			return string.Join(";", l_pairs.ToArray());
		}
	}
}
