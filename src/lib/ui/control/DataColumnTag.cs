namespace lib.ui.control
{
	/// <summary>
	/// The data column a grid header stands for: its name in the data and its profile name.
	/// </summary>
	public class DataColumnTag
	{
		public string ColumnName;
		public string ColumnProfile;
	}
}
