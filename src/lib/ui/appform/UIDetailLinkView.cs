using System;
using System.Data;
using lib.ui.defines;

namespace lib.ui.appform
{
	/// <summary>
	/// A detail tab linked to the data set of its screen (setConnectDataSet): it shows the rows of its table
	/// (of that name in the data set) that belong to the current master row: those whose detail column holds
	/// the master row's master column (both the lookup id's key column unless set). The lookup id is the key
	/// column of the master table (setLookupIDPrimaryKey), or the secondary one when the primary is not set.
	/// </summary>
	public class UIDetailLinkView : UIDetailInputView
	{
		#region fields
		private DataTable m_lookupTable;
		private string m_primaryKey;
		private string m_secondaryKey;
		private string m_masterColumn;
		private string m_detailColumn;
		private UIDataSetControl m_connect;
		#endregion

		public UIDetailLinkView()
		{
		}

		/// <summary>A tab on the table a_source of its screen's data set.</summary>
		public UIDetailLinkView(string a_source, SQLCommandType a_commandType)
			: base(a_source, a_commandType)
		{
		}

		public void setLookupIDPrimaryKey(DataTable a_masterTable, string a_column)
		{
			m_lookupTable = a_masterTable;
			m_primaryKey = a_column;
		}

		public void setLookupIDSecondaryKey(DataTable a_masterTable, string a_column)
		{
			m_lookupTable = m_lookupTable ?? a_masterTable;
			m_secondaryKey = a_column;
		}

		public void setMasterColumnName(string a_column)
		{
			m_masterColumn = a_column;
		}

		public void setDetailColumnName(string a_column)
		{
			m_detailColumn = a_column;
		}

		/// <summary>Follows the data set of a_control: the tab shows its rows each time it is opened or cleared.</summary>
		public void setConnectDataSet(UIDataSetControl a_control)
		{
			m_connect = a_control;
			a_control.DataSetOpenAfter += delegate (object sender, UIDataSetControlDataSetEventArgs e) { showDetails(); };
			a_control.DataSetClearAfter += delegate (object sender, UIDataSetControlDataSetEventArgs e) { showDetails(); };
			showDetails();
		}

		/// <summary>The key column of the lookup id: the primary one, else the secondary one.</summary>
		private string lookupKey
		{
			get { return m_primaryKey ?? m_secondaryKey; }
		}

		/// <summary>Shows the rows of the tab's table that belong to the current master row.</summary>
		private void showDetails()
		{
			DataSet l_set = m_connect.getDataSet();
			if (l_set == null || !l_set.Tables.Contains(tableData.TableName))
			{
				return;
			}
			DataTable l_rows = l_set.Tables[tableData.TableName];
			DataRow l_master = m_connect.CurrentDataRow;
			string l_masterColumn = m_masterColumn ?? lookupKey;
			string l_detailColumn = m_detailColumn ?? lookupKey;
			DataView l_view = new DataView(l_rows);
			if (l_master != null && l_master.Table.Columns.Contains(l_masterColumn) && l_rows.Columns.Contains(l_detailColumn) && l_rows != l_master.Table)
			{
				l_view.RowFilter = "[" + l_detailColumn + "] = '" + Convert.ToString(l_master[l_masterColumn]).Replace("'", "''") + "'";
			}
			tableData = l_rows;
			gridData.DataSource = l_view;
		}
	}
}
