namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section contcpnfspnoplace (see CRSSectionDAO).
	/// </summary>
	public class contcpnfspnoplaceDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("contcpnfspnoplace");
		}
	}
}
