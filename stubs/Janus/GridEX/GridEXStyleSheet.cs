// Stand-in for the Janus GridEX control, written for this project: a style sheet component
// (designer code creates it): the style name set for each column key, and the columns it styles.
using System.Collections.Generic;
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
	public class GridEXStyleSheet : Component
	{
		private GridEXStyleSheetTable m_rootTable = new GridEXStyleSheetTable();
		private Dictionary<string, string> m_styles = new Dictionary<string, string>();

		public string Key { get; set; }

		public int FrozenColumns { get; set; }

		/// <summary>The columns the sheet styles.</summary>
		public GridEXStyleSheetTable RootTable
		{
			get { return m_rootTable; }
		}

		/// <summary>Gives the column of this key the named style.</summary>
		public void StyleSet(string a_columnKey, string a_styleName)
		{
			m_styles[a_columnKey] = a_styleName;
		}
	}
}
