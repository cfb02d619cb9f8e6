using System.Collections;
using lib.util;

namespace lib.convert
{
	/// <summary>
	/// Fills the {name} places of a template with the values of a dictionary.
	/// </summary>
	public class TemplateConvertor
	{
		public static string convertTemplate(string a_template, IDictionary a_values)
		{
			string l_result = a_template;
			foreach (DictionaryEntry l_entry in a_values)
			{
				l_result = l_result.Replace("{" + l_entry.Key + "}", Library.toString(l_entry.Value));
			}
			return l_result;
		}
	}
}
