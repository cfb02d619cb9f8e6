using System;
using System.Collections.Generic;

namespace lib.util
{
	/// <summary>
	/// A list of codes (a string[]) that is shown joined: as the codes themselves or as their texts in the
	/// user's language.
	/// </summary>
	public class StringArray
	{
		private string[] m_values;

		public StringArray(string[] a_values)
		{
			m_values = a_values == null ? new string[0] : a_values;
		}

		public static explicit operator StringArray(string[] a_values)
		{
			return new StringArray(a_values);
		}

		/// <summary>The codes joined by a_separator.</summary>
		public string ToSplittedDefaultValue(string a_separator)
		{
			return String.Join(a_separator, m_values);
		}

		/// <summary>The codes' texts (lib.ui.Translator) joined by a_separator.</summary>
		public string ToSplittedTranslatedText(string a_separator)
		{
			List<string> l_texts = new List<string>();
			foreach (string l_value in m_values)
			{
				l_texts.Add(lib.ui.Translator.translate(l_value));
			}
			return String.Join(a_separator, l_texts.ToArray());
		}
	}
}
