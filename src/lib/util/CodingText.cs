using System.Text;

namespace lib.util
{
	public class CodingText
	{
		/// <summary>a_text with its full-width forms (letters, digits, signs, the ideographic space) as their ASCII characters.</summary>
		public static string toASCII(string a_text)
		{
			StringBuilder l_text = new StringBuilder(a_text.Length);
			foreach (char l_char in a_text)
			{
				if (l_char >= '\uFF01' && l_char <= '\uFF5E')
				{
					l_text.Append((char)(l_char - 0xFEE0));
				}
				else if (l_char == '\u3000')
				{
					l_text.Append(' ');
				}
				else
				{
					l_text.Append(l_char);
				}
			}
			return l_text.ToString();
		}
	}
}
