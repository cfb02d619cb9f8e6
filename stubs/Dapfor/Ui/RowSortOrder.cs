// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): the direction of a sort key.
namespace Dapfor.Net.Ui
{
	public enum RowSortOrder
	{
		ASC,
		DESC
	}
}
