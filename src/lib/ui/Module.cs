using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;

namespace lib.ui
{
	/// <summary>
	/// A data module of a screen: its master rows (DataSetMaster) and their details (DataSetForDetails) read
	/// by the named queries of its configuration, with the text of each bound control as the parameter of
	/// its field.
	/// </summary>
	public class Module
	{
		#region fields
		private static readonly ModuleLocal s_local = new ModuleLocal();
		private readonly ModuleConfig m_config;
		private readonly Dictionary<string, Control> m_bindings = new Dictionary<string, Control>();
		private readonly lib.dao.DataSet m_master = new lib.dao.DataSet();
		private readonly lib.dao.DataSet m_details = new lib.dao.DataSet();
		#endregion

		public Module(string a_moduleId, ModuleConfig a_config)
		{
			m_config = a_config;
			ModuleID = a_moduleId;
		}

		/// <summary>The properties the modules keep on this machine.</summary>
		public static ModuleLocal ModuleLocal
		{
			get { return s_local; }
		}

		/// <summary>The id of this instance of the module.</summary>
		public string ModuleID { get; set; }

		/// <summary>The master rows, then any detail tables the screen adds.</summary>
		public lib.dao.DataSet DataSetMaster
		{
			get { return m_master; }
		}

		/// <summary>The detail rows of the master rows.</summary>
		public lib.dao.DataSet DataSetForDetails
		{
			get { return m_details; }
		}

		/// <summary>Takes the text of a_control as the parameter a_field of the module's queries.</summary>
		public void BindControl(Control a_control, string a_field)
		{
			m_bindings[a_field] = a_control;
		}

		/// <summary>Reads the master rows and their details with the bound controls' texts as parameters.</summary>
		public void createDataSet()
		{
			ParameterRow l_parameters = new ParameterRow();
			foreach (KeyValuePair<string, Control> l_binding in m_bindings)
			{
				if (l_binding.Value.Text.Trim().Length > 0)
				{
					l_parameters.addParameter(l_binding.Key, l_binding.Value.Text.Trim());
				}
			}
			fill(m_master, ClientInfo.CurrentDBEngine.retrieveTable(m_config.MasterQuery, l_parameters));
			fill(m_details, ClientInfo.CurrentDBEngine.retrieveTable(m_config.DetailQuery, l_parameters));
		}

		/// <summary>Drops the rows of the detail tables: those of DataSetMaster other than the master rows' table (named after the module), and DataSetForDetails.</summary>
		public void ResetDetailData()
		{
			foreach (DataTable l_table in m_master.Tables)
			{
				if (l_table.TableName != m_config.Name)
				{
					l_table.Rows.Clear();
				}
			}
			m_details.ResetData();
		}

		/// <summary>Puts a_table into a_set in place of the table of its name.</summary>
		private static void fill(lib.dao.DataSet a_set, DataTable a_table)
		{
			if (a_set.Tables.Contains(a_table.TableName))
			{
				a_set.Tables.Remove(a_table.TableName);
			}
			a_set.Tables.Add(a_table);
		}
	}
}
