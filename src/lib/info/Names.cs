using System;

namespace lib.info
{
	/// <summary>
	/// Names kept in several languages in one text (column other_names): "language:name" pairs
	/// separated by ';', e.g. "en:Commission;zh:佣金".
	/// </summary>
	public class Names
	{
		/// <summary>The name in the language, else a_default.</summary>
		public static string getName(string a_other_names, string a_language, string a_default)
		{
			if (string.IsNullOrEmpty(a_other_names) || string.IsNullOrEmpty(a_language))
			{
				return a_default;
			}
			foreach (string l_pair in a_other_names.Split(';'))
			{
				int l_pos = l_pair.IndexOf(':');
				if (l_pos > 0 && string.Equals(l_pair.Substring(0, l_pos).Trim(), a_language, StringComparison.OrdinalIgnoreCase))
				{
					return l_pair.Substring(l_pos + 1);
				}
			}
			return a_default;
		}
	}
}
