namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section contcpchildrenplace (see CRSSectionDAO).
	/// </summary>
	public class contcpchildrenplaceDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("contcpchildrenplace");
		}
	}
}
