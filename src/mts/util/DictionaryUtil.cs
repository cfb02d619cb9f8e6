using System;
using System.Collections.Generic;
using System.Data;
using lib.data;
using lib.info;
using lib.ui.control;

namespace mts.util
{
	/// <summary>
	/// The dictionaries of the screens: the entries (code and name) of a code table (query
	/// "DictionaryUtil.GetDictionary" on the code tables).
	/// </summary>
	public class DictionaryUtil
	{
		/// <summary>The entries of dictionary a_dictionary, in order: the name shown and the code as value.</summary>
		public static List<UICodeListItem> getDictionaryNames(string a_dictionary)
		{
			List<UICodeListItem> l_entries = new List<UICodeListItem>();
			foreach (DataRow l_row in read(a_dictionary).Rows)
			{
				l_entries.Add(new UICodeListItem(Convert.ToString(l_row["description"]), Convert.ToString(l_row["code"])));
			}
			return l_entries;
		}

		/// <summary>The value of the entry coded a_code of dictionary a_dictionary, or null when it has none.</summary>
		public static object getDictionaryValue(string a_dictionary, string a_code)
		{
			foreach (UICodeListItem l_entry in getDictionaryNames(a_dictionary))
			{
				if (a_code.Equals(l_entry.Value))
				{
					return l_entry.Value;
				}
			}
			return null;
		}

		private static DataTable read(string a_dictionary)
		{
			ParameterRow l_table = new ParameterRow();
			l_table.addParameter("table_code", a_dictionary);
			return ClientInfo.CurrentDBEngine.retrieveTable("DictionaryUtil.GetDictionary", l_table);
		}
	}
}
