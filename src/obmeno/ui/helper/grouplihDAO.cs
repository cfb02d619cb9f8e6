namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section grouplih (see CRSSectionDAO).
	/// </summary>
	public class grouplihDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("grouplih");
		}
	}
}
