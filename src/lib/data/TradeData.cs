using System;
using Janus.Windows.GridEX;

namespace lib.data
{
	/// <summary>
	/// Reads trades from the cells of a trade grid row.
	/// </summary>
	public class TradeData
	{
		/// <summary>A trade is live while it has a quantity left (leavings_qty above zero).</summary>
		public static bool isLiveTrade(GridEXCellCollection a_cells)
		{
			GridEXCell l_cell = a_cells[TC.name(TC.leavings_qty)];
			decimal l_qty;
			return l_cell != null && l_cell.Value != null && decimal.TryParse(Convert.ToString(l_cell.Value), out l_qty) && l_qty > 0;
		}
	}
}
