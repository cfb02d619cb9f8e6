// Stand-in for the Janus GridEX control, written for this project: what lies under a point of the grid.
namespace Janus.Windows.GridEX
{
	public class GridHitTestInfo
	{
		internal GridHitTestInfo(GridArea a_area, GridEXLocation a_location, int a_rowIndex, GridEXColumn a_column)
		{
			Area = a_area;
			Location = a_location;
			RowIndex = a_rowIndex;
			Column = a_column;
		}

		public GridArea Area { get; private set; }
		public GridEXLocation Location { get; private set; }
		public int RowIndex { get; private set; }
		public GridEXColumn Column { get; private set; }
	}
}
