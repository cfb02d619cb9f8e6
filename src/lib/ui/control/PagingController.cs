using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// Pages the rows of a view's grid: the paging box shows the page, a_keyColumn orders the rows
	/// from one page to the next (descending when a_descending).
	/// </summary>
	public class PagingController
	{
		private Control m_view;
		private UIGrid m_grid;
		private Control m_pagingBox;
		private string m_keyColumn;
		private bool m_descending;

		public PagingController(Control a_view, UIGrid a_grid, Control a_pagingBox, string a_keyColumn, bool a_descending)
		{
			m_view = a_view;
			m_grid = a_grid;
			m_pagingBox = a_pagingBox;
			m_keyColumn = a_keyColumn;
			m_descending = a_descending;
		}
	}
}
