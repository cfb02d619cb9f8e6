namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section contcpfsplace (see CRSSectionDAO).
	/// </summary>
	public class contcpfsplaceDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("contcpfsplace");
		}
	}
}
