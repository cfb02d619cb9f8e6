namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section beneficialownerplace (see CRSSectionDAO).
	/// </summary>
	public class beneficialownerplaceDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("beneficialownerplace");
		}
	}
}
