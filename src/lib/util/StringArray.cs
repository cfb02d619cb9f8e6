using lib.ui;

namespace lib.util
{
	/// <summary>
	/// A list of codes, written out one way or the other with a separator between them.
	/// </summary>
	public class StringArray
	{
		private string[] m_values;

		public StringArray(string[] a_values)
		{
			m_values = a_values ?? new string[0];
		}

		public static explicit operator StringArray(string[] a_values)
		{
			return new StringArray(a_values);
		}

		/// <summary>The codes as they are, joined by a_separator.</summary>
		public string ToSplittedDefaultValue(string a_separator)
		{
			return string.Join(a_separator, m_values);
		}

		/// <summary>The codes in the user's language, joined by a_separator.</summary>
		public string ToSplittedTranslatedText(string a_separator)
		{
			string[] l_texts = new string[m_values.Length];
			for (int i = 0; i < m_values.Length; i++)
			{
				l_texts[i] = Translator.translate(m_values[i]);
			}
			return string.Join(a_separator, l_texts);
		}
	}
}
