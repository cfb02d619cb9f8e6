using System.Collections.Generic;
using System.Data;
using lib.data;
using lib.info;

namespace lib.ui.appform
{
	/// <summary>
	/// The lists the lookup dialogs of the session show, by name (EXCHANGE, EXCHANGE_PRODUCT,
	/// PRICE_MODEL_TYPE ...): each is the named query DialogTable.&lt;name&gt;, read once.
	/// </summary>
	public class DataPresenter
	{
		private Dictionary<string, DataTable> m_tables = new Dictionary<string, DataTable>();

		public DataTable getDialogTable(string a_name)
		{
			DataTable l_table;
			lock (m_tables)
			{
				if (!m_tables.TryGetValue(a_name, out l_table))
				{
					l_table = ClientInfo.CurrentDBEngine.retrieveTable("DialogTable." + a_name, new ParameterRow());
					m_tables[a_name] = l_table;
				}
			}
			return l_table;
		}
	}
}
