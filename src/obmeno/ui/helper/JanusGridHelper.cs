using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace obmeno.ui.helper
{
	/// <summary>
	/// Layout helpers of the grids.
	/// </summary>
	public class JanusGridHelper
	{
		/// <summary>Sizes each column of a_grid to its header and the rows it shows.</summary>
		public static void autoSizeColumns(GridEX a_grid)
		{
			a_grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
		}
	}
}
