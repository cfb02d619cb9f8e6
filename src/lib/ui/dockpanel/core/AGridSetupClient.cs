using System.Drawing;
using Janus.Windows.GridEX;
using lib.ui.control;

namespace lib.ui.dockpanel.core
{
	/// <summary>Sets a grid up for the user's grid font.</summary>
	public class AGridSetupClient
	{
		/// <summary>
		/// Gives the grid the font a_fontName at a_fontSize points (a size of 0 leaves the grid's
		/// font) and returns a copy of the source layout to restore on it.
		/// </summary>
		public static GridEXLayout SetFontSize(string a_fontName, double a_fontSize, UIGrid a_grid, GridEXLayout a_source)
		{
			if (a_fontSize > 0)
			{
				a_grid.Font = new Font(a_fontName, (float)a_fontSize);
			}
			GridEXLayout l_layout = new GridEXLayout();
			if (a_source != null)
			{
				l_layout.LayoutString = a_source.LayoutString;
			}
			return l_layout;
		}
	}
}
