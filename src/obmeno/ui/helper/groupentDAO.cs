namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section groupent (see CRSSectionDAO).
	/// </summary>
	public class groupentDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("groupent");
		}
	}
}
