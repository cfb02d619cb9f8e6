using lib.data;
using lib.info;

namespace obmeno.ui.helper
{
	/// <summary>
	/// The clients' CRS records: the table ClientCRS (query "ClientCRS").
	/// </summary>
	public class ClientCRSDAO
	{
		public static lib.dao.DataSet CreateDataSet()
		{
			lib.dao.DataSet l_set = new lib.dao.DataSet();
			l_set.Tables.Add(ClientInfo.CurrentDBEngine.retrieveTable("ClientCRS", new ParameterRow()));
			return l_set;
		}
	}
}
