using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using lib.data;
using lib.info;

namespace lib.dal
{
	/// <summary>
	/// The lookup behind a code box: which lookup it is (lookupID), its search settings
	/// (searchPanel; activeOnly) and the row taken from it last. Its rows come from the data
	/// source it is bound to (uiBind), else from the named query "Lookup.&lt;lookupID&gt;", or, for
	/// a lookup given as a select / from / where, "Lookup.&lt;first table of the from&gt;"; the fixed
	/// parameters (setFixedParameter) fill the :names of their where. showLookup and
	/// showLookupMulti let the user pick rows in a dialog (UILookupDialog) that shows the columns
	/// m_names under m_captions.
	/// </summary>
	public class UILookup : Component
	{
		#region Fields

		/// <summary>The key under which showLookup hands back the row chosen.</summary>
		public const string LOOKUP_CODE = "lookup_code";

		public const string LOOKUP_QUERY_PREFIX = "Lookup.";

		/// <summary>The key columns handed back by showLookup.</summary>
		public string[] m_primaryKeys = new string[2];

		/// <summary>The columns shown, in their order.</summary>
		public string[] m_names = new string[2];

		public string[] m_captions = new string[2];

		/// <summary>Decimals of the numeric columns shown.</summary>
		public int[] m_decimalDigits = new int[2];

		/// <summary>Share of the width of each column shown (percent).</summary>
		public int[] m_widthRates = new int[2];

		/// <summary>Per key column, the columns handed back with it.</summary>
		public string[][] m_managedKeys = new string[2][];

		/// <summary>The column whose value goes back to the box the lookup serves.</summary>
		public string m_ViewReturnColumn = null;

		/// <summary>Fixed parameters by name: a DictionaryEntry of the value and its where.</summary>
		public Hashtable m_fixedFilters = new Hashtable();

		private string m_selectClause = null;
		private string m_fromClause = null;
		private string m_whereClause = null;
		private string m_countFromClause = null;
		private string m_countWhereClause = null;
		private bool m_distinct = false;
		private int m_maxRows = 0;
		private string m_orderClause = null;
		private UILookupDataHandler m_dataHandler = null;
		private ParameterRow m_bindParameter = null;
		private UILookupSearchPanel m_searchPanel = new UILookupSearchPanel();
		private DataRow m_selectedRow = null;
		private string m_lookupID = null;

		#endregion

		#region Constructors

		public UILookup()
			: base()
		{
		}

		public UILookup(string a_selectClause, string a_fromClause, string a_whereClause, bool a_distinct, int a_maxRows, string a_orderClause, bool a_activeOnly, string a_lookupID)
			: this(a_selectClause, a_fromClause, a_whereClause, a_fromClause, a_whereClause, a_distinct, a_maxRows, a_orderClause, a_activeOnly, a_lookupID)
		{
		}

		/// <summary>
		/// A lookup given as SQL: the rows of a_selectClause from a_fromClause where a_whereClause,
		/// counted over a_countFromClause / a_countWhereClause. The SQL is kept as given; the rows
		/// are read by name (see getQueryName).
		/// </summary>
		public UILookup(string a_selectClause, string a_fromClause, string a_whereClause, string a_countFromClause, string a_countWhereClause, bool a_distinct, int a_maxRows, string a_orderClause, bool a_activeOnly, string a_lookupID)
			: this()
		{
			m_selectClause = a_selectClause;
			m_fromClause = a_fromClause;
			m_whereClause = a_whereClause;
			m_countFromClause = a_countFromClause;
			m_countWhereClause = a_countWhereClause;
			m_distinct = a_distinct;
			m_maxRows = a_maxRows;
			m_orderClause = a_orderClause;
			this.activeOnly = a_activeOnly;
			m_lookupID = a_lookupID;
		}

		#endregion

		#region Properties

		[Browsable(false)]
		public UILookupSearchPanel searchPanel
		{
			get { return m_searchPanel; }
		}

		/// <summary>
		/// Only rows of status A are looked up.
		/// </summary>
		[DefaultValue(false)]
		public bool activeOnly
		{
			get { return m_searchPanel.SearchParam.ActiveOnly; }
			set { m_searchPanel.SearchParam.ActiveOnly = value; }
		}

		[DefaultValue(null)]
		public string lookupID
		{
			get { return m_lookupID; }
			set { m_lookupID = value; }
		}

		#endregion

		#region Methods

		public void setLookupID(string a_lookupID)
		{
			m_lookupID = a_lookupID;
		}

		/// <summary>
		/// The row taken last; null when none is.
		/// </summary>
		public DataRow getSelectedRow()
		{
			return m_selectedRow;
		}

		public void setSelectedRow(DataRow a_row)
		{
			m_selectedRow = a_row;
		}

		/// <summary>Reads the rows through a_dataHandler rather than by query name.</summary>
		public void uiBind(UILookupDataHandler a_dataHandler)
		{
			uiBind(a_dataHandler, null);
		}

		/// <summary>
		/// Binds the lookup to a_dataHandler (null: the named query) with a_parameter added to the
		/// fixed parameters.
		/// </summary>
		public void uiBind(UILookupDataHandler a_dataHandler, ParameterRow a_parameter)
		{
			m_dataHandler = a_dataHandler;
			m_bindParameter = a_parameter;
		}

		/// <summary>
		/// Fixes the parameter a_name to a_value: each :name of a_whereClause takes a_value. A
		/// DataRow with no where fixes the lookup to that row.
		/// </summary>
		public void setFixedParameter(string a_name, object a_value, string a_whereClause)
		{
			m_fixedFilters[a_name] = new DictionaryEntry(a_value, a_whereClause);
		}

		/// <summary>The named query of the rows: "Lookup." and the lookupID, else the first table of the from.</summary>
		public string getQueryName()
		{
			if (!string.IsNullOrEmpty(m_lookupID) || string.IsNullOrEmpty(m_fromClause))
			{
				return LOOKUP_QUERY_PREFIX + m_lookupID;
			}
			return LOOKUP_QUERY_PREFIX + m_fromClause.Split(',')[0].Trim().Split(' ')[0];
		}

		/// <summary>The fixed parameters (by the :names of their where), the bound ones and, if activeOnly, status A.</summary>
		public ParameterRow getParameters()
		{
			ParameterRow l_parameter = new ParameterRow();
			foreach (DictionaryEntry l_entry in m_fixedFilters)
			{
				DictionaryEntry l_filter = (DictionaryEntry)l_entry.Value;
				if (l_filter.Value == null)
				{
					continue;
				}
				foreach (Match l_match in Regex.Matches((string)l_filter.Value, @":(\w+)"))
				{
					l_parameter.addParameter(l_match.Groups[1].Value, l_filter.Key);
				}
			}
			if (m_bindParameter != null)
			{
				foreach (string l_name in m_bindParameter.names)
				{
					l_parameter.addParameter(l_name, m_bindParameter[l_name]);
				}
			}
			if (this.activeOnly)
			{
				l_parameter.addParameter("status", "A");
			}
			return l_parameter;
		}

		/// <summary>The rows of the lookup; only the fixed row when one is fixed.</summary>
		public DataTable getLookupData()
		{
			foreach (DictionaryEntry l_entry in m_fixedFilters)
			{
				DictionaryEntry l_filter = (DictionaryEntry)l_entry.Value;
				if (l_filter.Key is DataRow && string.IsNullOrEmpty((string)l_filter.Value))
				{
					DataRow l_row = (DataRow)l_filter.Key;
					DataTable l_fixed = l_row.Table.Clone();
					l_fixed.ImportRow(l_row);
					return l_fixed;
				}
			}
			ParameterRow l_parameter = getParameters();
			if (m_dataHandler != null)
			{
				return m_dataHandler(this, l_parameter);
			}
			if (m_maxRows > 0 || !string.IsNullOrEmpty(m_orderClause))
			{
				return ClientInfo.CurrentDBEngine.retrieveTable(getQueryName(), l_parameter, m_orderClause, m_maxRows);
			}
			return ClientInfo.CurrentDBEngine.retrieveTable(getQueryName(), l_parameter);
		}

		/// <summary>
		/// Lets the user pick a row (a_param[0], if any, the owner window). Hands back the key
		/// columns and their managed columns by name and the row under LOOKUP_CODE; null when
		/// the dialog is closed without a choice.
		/// </summary>
		public IDictionary showLookup(object[] a_param)
		{
			IList l_rows = show(a_param, false);
			if (l_rows == null || l_rows.Count == 0)
			{
				return null;
			}
			DataRow l_row = (DataRow)l_rows[0];
			Hashtable l_result = new Hashtable();
			for (int i = 0; i < m_primaryKeys.Length; i++)
			{
				addValue(l_result, l_row, m_primaryKeys[i]);
				if (i < m_managedKeys.Length && m_managedKeys[i] != null)
				{
					foreach (string l_key in m_managedKeys[i])
					{
						addValue(l_result, l_row, l_key);
					}
				}
			}
			l_result[LOOKUP_CODE] = l_row;
			setSelectedRow(l_row);
			return l_result;
		}

		/// <summary>Lets the user pick rows; the rows chosen, or null when none is.</summary>
		public IList showLookupMulti(object[] a_param)
		{
			return show(a_param, true);
		}

		private IList show(object[] a_param, bool a_multiSelect)
		{
			IWin32Window l_owner = (a_param != null && a_param.Length > 0) ? a_param[0] as IWin32Window : null;
			using (UILookupDialog l_dialog = new UILookupDialog(this, getLookupData(), a_multiSelect))
			{
				DialogResult l_result = (l_owner == null) ? l_dialog.ShowDialog() : l_dialog.ShowDialog(l_owner);
				return (l_result == DialogResult.OK && l_dialog.selectedRows.Count > 0) ? l_dialog.selectedRows : null;
			}
		}

		private static void addValue(Hashtable a_result, DataRow a_row, string a_column)
		{
			if (a_column != null && a_row.Table.Columns.Contains(a_column))
			{
				a_result[a_column] = a_row[a_column];
			}
		}

		#endregion
	}
}
