using lib.data;
using lib.info;

namespace obmeno.ui.helper
{
	/// <summary>
	/// A section of a CRS self-certification (holders, controlling persons, places ...): its rows, keyed by
	/// ClientNumber and CRSID, in a table named after the section (query "CRS.&lt;section&gt;").
	/// </summary>
	public class CRSSectionDAO
	{
		protected static lib.dao.DataSet createDataSet(string a_section)
		{
			ParameterRow l_section = new ParameterRow();
			l_section.addParameter("section", a_section);
			lib.dao.DataSet l_set = new lib.dao.DataSet();
			l_set.Tables.Add(ClientInfo.CurrentDBEngine.retrieveTable("CRS." + a_section, l_section));
			return l_set;
		}
	}
}
