using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// The base of a function screen that edits a list the user keeps (short-cuts, favourites): the list
	/// (tableData of dataSet) shows in gridData; Search raises FormRefresh, which fills it, and Save raises
	/// FormSave, which stores it. New and a double-click on a row (allowEditWhenDoubleClickRow) edit a row
	/// on editView, a dialog over a copy of the row that comes back when it closes with OK; Delete deletes
	/// the selected rows.
	/// </summary>
	public class UIListEditFormView : UIFunctionFormView
	{
		#region fields
		public DataSet dataSet;
		public DataTable tableData;
		public UIGrid gridData;
		public UIDataRowView editView;
		public bool allowEditWhenDoubleClickRow = true;
		public UITaskAction tbSearch;
		public UITaskAction tbNew;
		public UITaskAction tbDelete;
		public UITaskAction tbSave;
		#endregion

		public event EventHandler FormRefresh;
		public event EventHandler FormSave;

		public UIListEditFormView()
		{
			dataSet = new DataSet("dataSet");
			tableData = new DataTable("tableData");
			dataSet.Tables.Add(tableData);
			gridData = new UIGrid();
			gridData.Name = "gridData";
			gridData.Dock = DockStyle.Fill;
			gridData.DoubleClick += new EventHandler(gridData_DoubleClick);
			Controls.Add(gridData);
			tbSearch = createTask("Search", new EventHandler(tbSearch_ActionPerformed));
			tbNew = createTask("New", new EventHandler(tbNew_ActionPerformed));
			tbDelete = createTask("Delete", new EventHandler(tbDelete_ActionPerformed));
			tbSave = createTask("Save", new EventHandler(tbSave_ActionPerformed));
			tbSave.shortCutKeyCode = Keys.Control | Keys.S;
		}

		protected override void addStandardTaskActions(List<UITaskAction> a_actions)
		{
			a_actions.Add(tbSearch);
			a_actions.Add(tbNew);
			a_actions.Add(tbDelete);
			a_actions.Add(tbSave);
		}

		public override void initializeUI()
		{
			base.initializeUI();
			gridData.DataSource = tableData;
		}

		#region task actions
		private void tbSearch_ActionPerformed(object sender, EventArgs e)
		{
			if (FormRefresh != null)
			{
				FormRefresh(this, EventArgs.Empty);
			}
		}

		private void tbSave_ActionPerformed(object sender, EventArgs e)
		{
			if (!validateActiveControl())
			{
				return;
			}
			endCurrentEdit(tableData);
			if (FormSave != null)
			{
				FormSave(this, EventArgs.Empty);
			}
		}

		private void tbNew_ActionPerformed(object sender, EventArgs e)
		{
			editRow(null);
		}

		private void tbDelete_ActionPerformed(object sender, EventArgs e)
		{
			gridData.deleteSelectedRows();
		}

		private void gridData_DoubleClick(object sender, EventArgs e)
		{
			DataRow l_row = gridData.getSelectedRow();
			if (allowEditWhenDoubleClickRow && l_row != null)
			{
				editRow(l_row);
			}
		}
		#endregion

		/// <summary>
		/// Edits a copy of a_row (a new row when null) on editView; with OK the values go to a_row, or a
		/// new row of tableData.
		/// </summary>
		public virtual void editRow(DataRow a_row)
		{
			if (editView == null)
			{
				return;
			}
			try
			{
				DataTable l_editTable = editView.tableData;
				l_editTable.Rows.Clear();
				DataRow l_copy = l_editTable.NewRow();
				if (a_row != null)
				{
					copyValues(a_row, l_copy);
				}
				l_editTable.Rows.Add(l_copy);
				editView.setDataRow(l_editTable, l_copy);
				if (editView.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				DataRow l_target = a_row ?? tableData.NewRow();
				copyValues(l_copy, l_target);
				if (a_row == null)
				{
					tableData.Rows.Add(l_target);
				}
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		private static void copyValues(DataRow a_source, DataRow a_target)
		{
			foreach (DataColumn l_column in a_target.Table.Columns)
			{
				if (a_source.Table.Columns.Contains(l_column.ColumnName))
				{
					a_target[l_column] = a_source[l_column.ColumnName];
				}
			}
		}
	}
}
