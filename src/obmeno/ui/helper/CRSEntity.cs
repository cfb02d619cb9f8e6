using lib.data;
using lib.info;

namespace obmeno.ui.helper
{
	/// <summary>
	/// The CRS records uploaded: the latest first (query "CRSEntity.SelectTopCRS").
	/// </summary>
	public class CRSEntity
	{
		/// <summary>The number of records SelectTopCRS reads.</summary>
		public const int TOP = 500;

		/// <summary>The latest CRS records (at most TOP), of client a_clientNumber or, for null, of all.</summary>
		public static lib.dao.DataSet SelectTopCRS(string a_clientNumber)
		{
			ParameterRow l_conditions = new ParameterRow();
			if (a_clientNumber != null)
			{
				l_conditions.addParameter("ClientNumber", a_clientNumber);
			}
			lib.dao.DataSet l_set = new lib.dao.DataSet();
			l_set.Tables.Add(ClientInfo.CurrentDBEngine.retrieveTable("CRSEntity.SelectTopCRS", l_conditions, "UploadDate desc", TOP));
			return l_set;
		}
	}
}
