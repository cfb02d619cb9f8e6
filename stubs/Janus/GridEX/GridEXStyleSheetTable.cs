// Stand-in for the Janus GridEX control, written for this project: the table of a style sheet,
// whose columns are named by key.
namespace Janus.Windows.GridEX
{
	public class GridEXStyleSheetTable
	{
		private GridEXStyleSheetColumnCollection m_columns = new GridEXStyleSheetColumnCollection();

		public GridEXStyleSheetColumnCollection Columns
		{
			get { return m_columns; }
		}
	}
}
