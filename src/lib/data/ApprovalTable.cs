using System.Data;

namespace lib.data
{
	/// <summary>The rows being approved and the one an approval is on now.</summary>
	public class ApprovalTable
	{
		public DataTable Table;
		public DataRow ApprovalRow;

		public ApprovalTable(DataTable a_table, DataRow a_row)
		{
			Table = a_table;
			ApprovalRow = a_row;
		}
	}
}
