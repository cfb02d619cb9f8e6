namespace lib.dao
{
	/// <summary>
	/// The data set of a module or a DAO: a System.Data.DataSet whose rows can be dropped while its tables
	/// (their columns) stay.
	/// </summary>
	public class DataSet : System.Data.DataSet
	{
		/// <summary>Drops the rows of every table; the tables and their columns stay.</summary>
		public void ResetData()
		{
			foreach (System.Data.DataTable l_table in Tables)
			{
				l_table.Rows.Clear();
			}
		}
	}
}
