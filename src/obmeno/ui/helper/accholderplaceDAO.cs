namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section accholderplace (see CRSSectionDAO).
	/// </summary>
	public class accholderplaceDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("accholderplace");
		}
	}
}
