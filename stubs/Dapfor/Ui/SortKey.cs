// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): one key of a grid's in-memory sort,
// a column and its direction.
namespace Dapfor.Net.Ui
{
	public class SortKey
	{
		public SortKey(string a_column, RowSortOrder a_order)
		{
			Column = a_column;
			Order = a_order;
		}

		public string Column { get; }
		public RowSortOrder Order { get; }
	}
}
