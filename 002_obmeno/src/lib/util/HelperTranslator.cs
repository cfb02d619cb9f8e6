using System.Data;
using lib.info;

namespace lib.util
{
	/// <summary>
	/// Fixed lists of codes with their texts in the user's language (columns code and text), for the pickers.
	/// </summary>
	public class HelperTranslator
	{
		/// <summary>The documents a client account may be missing when its password is generated.</summary>
		public static DataTable mtsMissingDocItems
		{
			get
			{
				DataTable l_table = new DataTable("missing_doc");
				l_table.Columns.Add("code");
				l_table.Columns.Add("text");
				foreach (string l_code in new string[] { "DEATH_CERT", "IC", "NEI", "ROA", "MISS_DOC" })
				{
					l_table.Rows.Add(l_code, ClientInfo.msg(l_code));
				}
				return l_table;
			}
		}
	}
}
