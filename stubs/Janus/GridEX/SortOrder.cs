// Stand-in for the Janus GridEX control, written for this project: a sort direction
// (SortOrder.Ascending / SortOrder.Descending), or a column with its direction as callers build
// it for a SortOrderCollection.
namespace Janus.Windows.GridEX
{
	public class SortOrder
	{
		public static readonly SortOrder Ascending = new SortOrder(null, SortOrderDirection.Ascending);
		public static readonly SortOrder Descending = new SortOrder(null, SortOrderDirection.Descending);

		public SortOrder(string a_column, SortOrderDirection a_direction)
		{
			Column = a_column;
			Direction = a_direction;
		}

		public string Column { get; private set; }
		public SortOrderDirection Direction { get; private set; }
	}
}
