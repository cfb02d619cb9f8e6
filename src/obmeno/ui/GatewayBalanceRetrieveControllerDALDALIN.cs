using lib.data;
using lib.info;

namespace obmeno.ui
{
	/// <summary>
	/// Retrieves an account's balance from the back office gateway (query
	/// "GatewayBalanceRetrieveControllerDALDALIN.Balance": the cash of the account by currency) into the
	/// summary grid of a ViewClientAccBalanceDALDALIN.
	/// </summary>
	public class GatewayBalanceRetrieveControllerDALDALIN
	{
		public void retrieveBalance(ViewClientAccBalanceDALDALIN a_view, string a_cacc_id)
		{
			ParameterRow l_account = new ParameterRow();
			l_account.addParameter("client_acc_id", a_cacc_id);
			a_view.grid.DataSource = ClientInfo.CurrentDBEngine.retrieveTable("GatewayBalanceRetrieveControllerDALDALIN.Balance", l_account);
		}
	}
}
