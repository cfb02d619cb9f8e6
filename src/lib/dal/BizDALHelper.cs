using System.Data;
using lib.data;
using lib.info;

namespace lib.dal
{
	/// <summary>
	/// Data sources of the business lookups: the products and exchanges open to the client of the
	/// session (the client logs in under its client id).
	/// </summary>
	public class BizDALHelper
	{
		/// <summary>The products the client may trade; columns product_code, CODE and NAME.</summary>
		public static DataTable getLookupDataProductSPByClientID(UILookup a_lookup, ParameterRow a_parameter)
		{
			return ClientInfo.CurrentDBEngine.retrieveTable("BizDALHelper.GetLookupDataProductSPByClientID", getClientParameter(a_parameter));
		}

		/// <summary>The exchanges the client may trade on; columns exchange_code, CODE and NAME.</summary>
		public static DataTable getLookupDataExchangeSPByClientID(UILookup a_lookup, ParameterRow a_parameter)
		{
			return ClientInfo.CurrentDBEngine.retrieveTable("BizDALHelper.GetLookupDataExchangeSPByClientID", getClientParameter(a_parameter));
		}

		private static ParameterRow getClientParameter(ParameterRow a_parameter)
		{
			ParameterRow l_parameter = new ParameterRow();
			if (a_parameter != null)
			{
				foreach (string l_name in a_parameter.names)
				{
					l_parameter.addParameter(l_name, a_parameter[l_name]);
				}
			}
			l_parameter.addParameter("client_id", AppInfo.CurrentSecuritySession == null ? null : AppInfo.CurrentSecuritySession.user_code);
			return l_parameter;
		}
	}
}
