namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section blank (see CRSSectionDAO).
	/// </summary>
	public class blankDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("blank");
		}
	}
}
