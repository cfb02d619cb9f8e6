// Stand-in for the Janus GridEX control, written for this project: the columns of a style sheet.
// A sheet holds styles for column keys, not a fixed column list, so a column is made the first
// time its key is named.
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXStyleSheetColumnCollection
	{
		private Dictionary<string, GridEXColumn> m_columns = new Dictionary<string, GridEXColumn>();

		public GridEXColumn this[string a_key]
		{
			get
			{
				GridEXColumn l_col;
				if (!m_columns.TryGetValue(a_key, out l_col))
				{
					l_col = new GridEXColumn(a_key);
					m_columns[a_key] = l_col;
				}
				return l_col;
			}
		}
	}
}
