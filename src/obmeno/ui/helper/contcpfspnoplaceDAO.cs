namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS section contcpfspnoplace (see CRSSectionDAO).
	/// </summary>
	public class contcpfspnoplaceDAO : CRSSectionDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			return createDataSet("contcpfspnoplace");
		}
	}
}
