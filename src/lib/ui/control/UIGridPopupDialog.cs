using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>The popup menu of a UIGrid: the grid functions (UIGridConstants) in groups split by separators.</summary>
	public class UIGridPopupDialog
	{
		private readonly UIGrid m_grid;

		public UIGridPopupDialog(UIGrid a_grid)
		{
			m_grid = a_grid;
		}

		/// <summary>Appends a group of items to the grid's context menu, after a separator when the menu has items.</summary>
		public void appendPopupMenu(params string[] a_items)
		{
			if (m_grid.ContextMenu == null)
			{
				m_grid.ContextMenu = new ContextMenu();
			}
			if (m_grid.ContextMenu.MenuItems.Count > 0)
			{
				m_grid.ContextMenu.MenuItems.Add("-");
			}
			foreach (string l_item in a_items)
			{
				m_grid.ContextMenu.MenuItems.Add(l_item);
			}
		}
	}
}
