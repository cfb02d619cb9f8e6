using System.Data;
using lib.data;
using lib.info;

namespace lib.impl
{
	/// <summary>Retrieves the data of a class by an action: the named query "class.action", its parameters p1, p2 ...</summary>
	public class PkQueryHelper
	{
		/// <summary>The rows in a data set whose one table is named after the class.</summary>
		public static DataSet retrievePureData(string a_class, string a_action, object[] a_params)
		{
			ParameterRow l_parameters = new ParameterRow();
			for (int i = 0; a_params != null && i < a_params.Length; i++)
			{
				l_parameters.addParameter("p" + (i + 1), a_params[i]);
			}
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable(a_class + "." + a_action, l_parameters).Copy();
			l_table.TableName = a_class;
			DataSet l_data = new DataSet(a_class);
			l_data.Tables.Add(l_table);
			return l_data;
		}
	}
}
