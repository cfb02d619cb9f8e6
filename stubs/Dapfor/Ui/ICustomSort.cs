// Stand-in written for this project for the Dapfor .Net Grid (Dapfor.Net.Ui): a hook that orders two rows by one
// field; defaultResult is the grid's own comparison of the two values.
namespace Dapfor.Net.Ui
{
	public interface ICustomSort
	{
		int Compare(Row row1, Row row2, string fieldId, object value1, object value2, int defaultResult);
	}
}
