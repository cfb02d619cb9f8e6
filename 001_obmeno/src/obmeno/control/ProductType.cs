using System.Data;
using lib.data;
using lib.info;

namespace obmeno.control
{
	/// <summary>
	/// The product types and sub-types of the code table PRODUCT_TYPE (query ProductType.GetProductType).
	/// </summary>
	public class ProductType
	{
		private static DataTable m_types;

		/// <summary>The description of the type code, else the code itself.</summary>
		public static string description(string a_type)
		{
			if (m_types == null)
			{
				ParameterRow l_parameter = new ParameterRow();
				l_parameter.addParameter("table_code", "PRODUCT_TYPE");
				m_types = ClientInfo.CurrentDBEngine.retrieveTable("ProductType.GetProductType", l_parameter);
			}
			foreach (DataRow l_row in m_types.Rows)
			{
				if (l_row["code"].ToString() == a_type)
				{
					return l_row["description"].ToString();
				}
			}
			return a_type;
		}
	}
}
