using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// The page of a detail view or of its input box: the row it shows (Data), the named queries
	/// (DBInvoker) and menu functions (MenuHandler) it uses, and what its input box does with the row.
	/// </summary>
	public class UIViewPage
	{
		private UIView m_view;
		private DataRow m_data;
		public UIDBInvoker DBInvoker = new UIDBInvoker();
		public UIMenuHandler MenuHandler = new UIMenuHandler();

		public UIViewPage(UIView a_view)
		{
			m_view = a_view;
		}

		/// <summary>The row of the page: an input box's row being edited, else the row set last.</summary>
		public DataRow Data
		{
			get
			{
				UIDetailDataRowInputView l_input = m_view as UIDetailDataRowInputView;
				return l_input != null && m_data == null ? l_input.dataRow : m_data;
			}
			set { m_data = value; }
		}

		/// <summary>Shows Data: an input box edits it, a detail view lists its table.</summary>
		public void initializeUI()
		{
			if (m_data == null)
			{
				return;
			}
			UIDetailDataRowInputView l_input = m_view as UIDetailDataRowInputView;
			if (l_input != null)
			{
				l_input.setDataRow(m_data.Table, m_data);
				return;
			}
			UIDetailInputView l_detail = m_view as UIDetailInputView;
			if (l_detail != null)
			{
				l_detail.dataSource = m_data.Table;
			}
		}

		/// <summary>The input box's row with the values of its controls; null when it has no row.</summary>
		public DataRow getNewData()
		{
			UIDetailDataRowInputView l_input = m_view as UIDetailDataRowInputView;
			if (l_input == null || l_input.dataRow == null)
			{
				return null;
			}
			l_input.dataRowHandler.writeRow();
			return l_input.dataRow;
		}

		public FormActionMode getAction()
		{
			UIDetailDataRowInputView l_input = m_view as UIDetailDataRowInputView;
			return l_input == null || l_input.isNewMode() ? FormActionMode.Insert : FormActionMode.Update;
		}

		/// <summary>The row of a combo's list whose a_column holds the combo's value; null when none.</summary>
		public void getComboBoxRowMember(Control a_combo, string a_column, out DataRow a_row)
		{
			a_row = null;
			ComboBox l_combo = a_combo as ComboBox;
			DataTable l_list = l_combo == null ? null : l_combo.DataSource as DataTable;
			if (l_list == null || !l_list.Columns.Contains(a_column))
			{
				return;
			}
			string l_value = Library.toString(l_combo.SelectedValue ?? l_combo.Text);
			foreach (DataRow l_row in l_list.Rows)
			{
				if (Library.toString(l_row[a_column]) == l_value)
				{
					a_row = l_row;
					return;
				}
			}
		}

		/// <summary>The grid shows only the rows that have a value in a_column.</summary>
		public void setViewFilter(UIGrid a_grid, string a_column)
		{
			DataTable l_table = a_grid.DataSource as DataTable;
			if (l_table == null || !l_table.Columns.Contains(a_column))
			{
				return;
			}
			l_table.DefaultView.RowFilter = "[" + a_column + "] IS NOT NULL AND CONVERT([" + a_column + "], 'System.String') <> ''";
		}

		/// <summary>The row of the page (Data); its Table holds the rows loaded on the page.</summary>
		public DataRow getData()
		{
			return Data;
		}

		/// <summary>
		/// Lists a_data in the combo, valued and shown by its column a_valueMember, and ties the combo
		/// to column a_column of the input box's row.
		/// </summary>
		public void loadDataComboBox(ComboBox a_combo, DataTable a_data, string a_column, string a_valueMember)
		{
			a_combo.DataSource = null;
			a_combo.ValueMember = a_valueMember;
			a_combo.DisplayMember = a_valueMember;
			a_combo.DataSource = a_data;
			UIDetailDataRowInputView l_input = m_view as UIDetailDataRowInputView;
			if (l_input != null)
			{
				l_input.dataRowHandler.bind(a_column, a_combo);
			}
		}
	}
}
