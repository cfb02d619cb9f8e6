using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;

namespace obmeno.services
{
	/// <summary>
	/// The lists of codes the input boxes choose from: the codes of one table type of the code tables
	/// (query DataList.GetCodeTable, columns CODE and DESCRIPTION), read once a type and kept.
	/// </summary>
	public class DataList
	{
		#region fields
		private static DataList m_instance;
		private readonly DataSet m_lists = new DataSet();
		#endregion

		public static DataList getInstance()
		{
			if (m_instance == null)
			{
				m_instance = new DataList();
			}
			return m_instance;
		}

		/// <summary>The codes of the table type a_type.</summary>
		public DataTable getData(string a_type)
		{
			if (!m_lists.Tables.Contains(a_type))
			{
				ParameterRow l_parameter = new ParameterRow();
				l_parameter.addParameter("table_code", a_type);
				DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable("DataList.GetCodeTable", l_parameter);
				l_table.TableName = a_type;
				m_lists.Tables.Add(l_table);
			}
			return m_lists.Tables[a_type];
		}

		/// <summary>The description of the code a_code of the table type a_type, or the code when it has none.</summary>
		public string getDescription(string a_type, string a_code)
		{
			foreach (DataRow l_row in getData(a_type).Rows)
			{
				if (l_row["CODE"].ToString() == a_code)
				{
					return l_row["DESCRIPTION"].ToString();
				}
			}
			return a_code;
		}

		/// <summary>Lists the codes of the table type a_type in a_list: the description shown, the code as the value.</summary>
		public void setData(ListControl a_list, string a_type)
		{
			a_list.DisplayMember = "DESCRIPTION";
			a_list.ValueMember = "CODE";
			a_list.DataSource = getData(a_type);
		}
	}
}
