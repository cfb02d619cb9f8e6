using System;
using System.Data;
using lib.data;
using lib.info;

namespace lib.common
{
	/// <summary>Reads for the screens the back end's tables they need.</summary>
	public class BaseUIConnector
	{
		/// <summary>
		/// The charge bands of cross-bank (rails) payments of a company and transaction type (query
		/// BaseUIConnector.RailsChargeList): valueMin, valueMax, enquiryTypeCode, unit, enquiryTypeAmt.
		/// Null when they cannot be read.
		/// </summary>
		public static DataTable fetchRailsChargeList(string a_ccode, string a_trantype)
		{
			ParameterRow l_conditions = new ParameterRow();
			l_conditions.addParameter("ccode", a_ccode);
			l_conditions.addParameter("trantype", a_trantype);
			try
			{
				return ClientInfo.CurrentDBEngine.retrieveTable("BaseUIConnector.RailsChargeList", l_conditions);
			}
			catch (Exception ex)
			{
				lib.util.Library.debugOut(typeof(BaseUIConnector), "fetchRailsChargeList", ex);
				return null;
			}
		}
	}
}
