using System;
using System.Data;
using lib.data;
using lib.info;
using lib.util;

namespace lib.ui.control
{
	/// <summary>
	/// The data a grid shows from a named query (queryName): read when the grid is set up, and again
	/// by RefreshCurrent (monitors refresh it on a timer).
	/// </summary>
	public class UIGridDataView
	{
		private UIGrid m_grid;

		/// <summary>The named query of the rows; none, nothing is read.</summary>
		public string queryName;

		public UIGridDataView(UIGrid a_grid)
		{
			m_grid = a_grid;
		}

		/// <summary>Reads the rows again and shows them, keeping the current row where it can.</summary>
		public void RefreshCurrent()
		{
			if (Library.isEmpty(queryName))
			{
				return;
			}
			int l_row = m_grid.RowCount == 0 ? -1 : m_grid.Row;
			m_grid.DataSource = ClientInfo.CurrentDBEngine.retrieveTable(queryName, new ParameterRow());
			if (l_row >= 0 && l_row < m_grid.RowCount)
			{
				m_grid.Row = l_row;
			}
		}
	}
}
