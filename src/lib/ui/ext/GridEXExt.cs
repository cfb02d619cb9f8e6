using System;
using Janus.Windows.GridEX;

namespace lib.ui.ext
{
	/// <summary>
	/// Grid behaviours the views switch on in one call.
	/// </summary>
	public static class GridEXExt
	{
		/// <summary>A click on a column header sorts the grid by that column.</summary>
		public static void SortOnHeaderClick(GridEX a_grid)
		{
			a_grid.AutomaticSort = true;
		}
	}
}
