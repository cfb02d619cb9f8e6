namespace lib.dal
{
	/// <summary>
	/// Where the tables of a screen's data set are: the master table comes first.
	/// </summary>
	public class DataSetHelper
	{
		/// <summary>The index of the master table in a screen's data set.</summary>
		public const int MASTER_TABLE = 0;
	}
}
