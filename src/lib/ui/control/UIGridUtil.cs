using System;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace lib.ui.control
{
	/// <summary>
	/// Helpers that set up a grid's columns, group colours and own menu.
	/// </summary>
	public class UIGridUtil
	{
		/// <summary>The group rows: bold on a light background.</summary>
		public static void initGridGroupColor(UIGrid a_grid)
		{
			a_grid.GroupRowFormatStyle.FontBold = TriState.True;
			a_grid.GroupRowFormatStyle.BackColor = Color.Gainsboro;
		}

		/// <summary>The grid's background behind the groups: white, or the control colour when a_dark.</summary>
		public static void initGridGroupColor_Background(UIGrid a_grid, bool a_dark)
		{
			a_grid.BackColor = a_dark ? SystemColors.Control : Color.White;
		}

		/// <summary>
		/// The grid's own menu (a font choice), set as its ContextMenu; views merge their items into it.
		/// </summary>
		public static ContextMenu createDefaultContextMenu(Control a_grid)
		{
			ContextMenu l_menu = new ContextMenu();
			l_menu.MenuItems.Add("Font...", (s, e) =>
			{
				using (FontDialog l_dialog = new FontDialog())
				{
					l_dialog.Font = a_grid.Font;
					if (l_dialog.ShowDialog(a_grid) == DialogResult.OK)
					{
						a_grid.Font = l_dialog.Font;
					}
				}
			});
			a_grid.ContextMenu = l_menu;
			return l_menu;
		}

		/// <summary>Adds (or takes) the TC column a_column with its caption, visibility and width (0 keeps the default width).</summary>
		public static GridEXColumn addColumn(GridEXTable a_table, int a_column, string a_caption, bool a_visible, float a_width)
		{
			string l_key = lib.TC.name(a_column);
			GridEXColumn l_col = a_table.Columns[l_key];
			if (l_col == null)
			{
				l_col = a_table.Columns.Add(l_key);
				l_col.DataMember = l_key;
			}
			l_col.Caption = a_caption;
			l_col.Visible = a_visible;
			if (a_width > 0)
			{
				l_col.Width = (int)a_width;
			}
			return l_col;
		}
	}
}
