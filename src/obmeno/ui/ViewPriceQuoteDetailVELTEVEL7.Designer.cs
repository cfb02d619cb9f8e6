using System.Data;
using System.Windows.Forms;

using lib.ui.control;
using obmeno.control;

namespace obmeno.ui
{
	// The designer half of ViewPriceQuoteDetailVELTEVEL7: the declarations of its controls, stripped;
	// InitializeComponent places them.
	public partial class ViewPriceQuoteDetailVELTEVEL7
	{
		#region controls
		private TableLayoutPanel tableLayoutPanel3 = new TableLayoutPanel();
		private UIGrid gridPDBid = new UIGrid();
		private UIGrid gridPDAsk = new UIGrid();
		private UIGrid gridODBid = new UIGrid();
		private UIGrid gridODAsk = new UIGrid();
		private DataTable tablePDBid = new DataTable("pd_bid");
		private DataTable tablePDAsk = new DataTable("pd_ask");
		private DataTable tableODBid = new DataTable("od_bid");
		private DataTable tableODAsk = new DataTable("od_ask");
		private ContextMenu menuGrid = new ContextMenu();
		private MenuItem menuFitToSmall = new MenuItem();
		private MenuItem menuFitToNormal = new MenuItem();
		#endregion

		/// <summary>The order input keys the screen passes on (its own copy).</summary>
		private OrderInputShortcutKeys mv_order_input_shortcut_keys = new OrderInputShortcutKeys();

		/// <summary>The form that hosts the screen, or null while it is not shown.</summary>
		private Form mv_form
		{
			get { return FindForm(); }
		}

		/// <summary>
		/// Sets the width of every column of the depth grids: the compact width when a_small, else
		/// the normal one.
		/// </summary>
		private void setGridColumnWidth(bool a_small)
		{
			int l_width = a_small ? 40 : 64;
			foreach (UIGrid l_grid in new UIGrid[] { gridPDBid, gridPDAsk, gridODBid, gridODAsk })
			{
				foreach (Janus.Windows.GridEX.GridEXColumn l_column in l_grid.RootTable.Columns)
				{
					l_column.Width = l_width;
				}
			}
		}
	}
}
