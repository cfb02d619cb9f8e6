using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// A detail tab of a master-detail screen: the rows of tableData in a grid with Add, Edit and Delete. Add and
	/// Edit open the screen's input box (createInputView) on the row; a new row goes into the table on OK unless
	/// its key fields repeat a row that is there.
	/// </summary>
	public class UIDetailInputView : UIView
	{
		#region fields
		/// <summary>The designer's table of the tab (in dataSet), until dataSource names another.</summary>
		public DataTable tableData = new DataTable();
		public DataSet dataSet = new DataSet();
		/// <summary>Columns (comma list) whose values must not repeat in the table.</summary>
		public string keyFields = "";
		/// <summary>The field names told in the message when the key repeats.</summary>
		public string keyFieldsErrorMsg = "";
		public bool allowInsert = true;
		public bool allowEdit = true;
		public bool allowDelete = true;
		public bool suspendCheckBeforeOK;
		public bool suspendCheckConstraints;
		/// <summary>The input box open now, or null.</summary>
		public UIDetailDataRowInputView inputView;

		/// <summary>The grid of the rows (the screens hook its LoadingRow, FormattingRow and DeletingRecords events).</summary>
		protected UIGrid gridData = new UIGrid();
		protected FlowLayoutPanel m_buttons = new FlowLayoutPanel();
		protected Button btnAdd = new Button();
		protected Button btnEdit = new Button();
		public Button btnDelete = new Button();
		#endregion

		/// <summary>Raised by Add with the new row (the state) before its input box opens.</summary>
		public event lib.events.StateEventHandler AddButtonClick;
		/// <summary>Raised by a mouse click on the grid's rows.</summary>
		public event MouseEventHandler GridRowClick;

		public UIDetailInputView()
		{
			dataSet.Tables.Add(tableData);
			gridData.Dock = DockStyle.Fill;
			gridData.ReadOnly = true;
			gridData.AllowUserToAddRows = false;
			gridData.AllowUserToDeleteRows = false;
			gridData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			gridData.MultiSelect = false;
			gridData.CellDoubleClick += delegate (object sender, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) { btnEdit_Click(sender, e); } };
			gridData.MouseClick += delegate (object sender, MouseEventArgs e) { if (GridRowClick != null) { GridRowClick(this, e); } };
			m_buttons.Dock = DockStyle.Bottom;
			m_buttons.AutoSize = true;
			m_buttons.FlowDirection = FlowDirection.RightToLeft;
			btnAdd.Text = ClientInfo.msg("Btn.Add");
			btnEdit.Text = ClientInfo.msg("Btn.Edit");
			btnDelete.Text = ClientInfo.msg("Btn.Delete");
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnEdit.Click += new EventHandler(btnEdit_Click);
			btnDelete.Click += new EventHandler(btnDelete_Click);
			m_buttons.Controls.AddRange(new Control[] { btnDelete, btnEdit, btnAdd });
			Controls.Add(gridData);
			Controls.Add(m_buttons);
		}

		/// <summary>The table the tab shows (also sets tableData).</summary>
		public DataTable dataSource
		{
			get { return tableData; }
			set
			{
				tableData = value;
				dataSet = value == null ? dataSet : value.DataSet;
				gridData.DataSource = value;
			}
		}

		/// <summary>The screen's input box for one row.</summary>
		protected virtual UIDetailDataRowInputView createInputView()
		{
			return null;
		}

		public override void initializeUI()
		{
			base.initializeUI();
			if (tableData != null && gridData.DataSource == null)
			{
				gridData.DataSource = tableData;
			}
			btnAdd.Visible = allowInsert;
			btnEdit.Visible = allowEdit;
			btnDelete.Visible = allowDelete;
		}

		public void setTitle(string a_title)
		{
			Text = a_title;
		}

		/// <summary>The row selected in the grid, or null.</summary>
		public DataRow getSelectedRow()
		{
			return gridData.getSelectedRow();
		}

		#region buttons
		public virtual void btnAdd_Click(object sender, EventArgs e)
		{
			if (!allowInsert || tableData == null || gridData.isRecordsAddingCancelled())
			{
				return;
			}
			DataRow l_row = tableData.NewRow();
			if (AddButtonClick != null)
			{
				AddButtonClick(this, new lib.events.StateEventArgs(l_row));
			}
			if (openInputView(l_row) == DialogResult.OK)
			{
				if (!suspendCheckConstraints && isKeyRepeated(l_row))
				{
					MessageBox.Show(this, ClientInfo.msg("Msg.DuplicateKey", UITaskActionText(keyFieldsErrorMsg)), ClientInfo.msg("Msg.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				tableData.Rows.Add(l_row);
			}
		}

		public virtual void btnEdit_Click(object sender, EventArgs e)
		{
			DataRow l_row = getSelectedRow();
			if (!allowEdit || l_row == null)
			{
				return;
			}
			l_row.BeginEdit();
			if (openInputView(l_row) == DialogResult.OK)
			{
				l_row.EndEdit();
			}
			else
			{
				l_row.CancelEdit();
			}
		}

		protected virtual void btnDelete_Click(object sender, EventArgs e)
		{
			DataRow l_row = getSelectedRow();
			returnCode = lib.common.API.CANCEL;
			if (!allowDelete || l_row == null)
			{
				return;
			}
			if (MessageBox.Show(this, ClientInfo.msg("Msg.ConfirmDelete"), ClientInfo.msg("App.Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				gridData.linker.deleteRow(l_row);
				returnCode = lib.common.API.OK;
			}
		}
		#endregion

		/// <summary>Shows the input box on the row as a dialog.</summary>
		protected DialogResult openInputView(DataRow a_row)
		{
			UIDetailDataRowInputView l_view = createInputView();
			if (l_view == null)
			{
				return DialogResult.Cancel;
			}
			inputView = l_view;
			try
			{
				l_view.OwnerView = this;
				l_view.suspendCheckBeforeOK = suspendCheckBeforeOK;
				l_view.setDataRow(tableData, a_row);
				return l_view.ShowDialog(FindForm());
			}
			finally
			{
				inputView = null;
				l_view.Dispose();
			}
		}

		/// <summary>Whether another row of the table has the same key field values.</summary>
		protected bool isKeyRepeated(DataRow a_row)
		{
			string[] l_keys = keyFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			if (l_keys.Length == 0)
			{
				return false;
			}
			foreach (DataRow l_row in tableData.Rows)
			{
				if (l_row == a_row || l_row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				bool l_same = true;
				foreach (string l_key in l_keys)
				{
					if (!Equals(l_row[l_key.Trim()], a_row[l_key.Trim()]))
					{
						l_same = false;
						break;
					}
				}
				if (l_same)
				{
					return true;
				}
			}
			return false;
		}

		private static string UITaskActionText(string a_text)
		{
			return lib.ui.form.UITaskAction.localize(a_text);
		}

		#region designer settings of the CRS tabs
		/// <summary>Whether the tab is shown as a dialog of its own rather than inside its screen.</summary>
		public bool Modal { get; set; }
		public bool BlockLayout { get; set; }
		public Control Content { get; set; }
		public Control CtrlQueryCriteria { get; set; }
		#endregion

		/// <summary>How the tab's table is read: a table, a view or a query of that name.</summary>
		public lib.ui.defines.SQLCommandType sqlCommandType = lib.ui.defines.SQLCommandType.Table;

		/// <summary>A tab on the table, view or query a_source of the screen's data set.</summary>
		public UIDetailInputView(string a_source, lib.ui.defines.SQLCommandType a_commandType)
			: this()
		{
			tableData.TableName = a_source;
			sqlCommandType = a_commandType;
		}
		#region data
		/// <summary>The table of the rows (tableData), as the screen's bindings see it.</summary>
		public object DataSource
		{
			get { return tableData; }
		}

		public object BindingSource
		{
			get { return tableData; }
		}

		/// <summary>The rows of a_table in place of the detail's rows (with the columns the detail lacks).</summary>
		public void Import(DataTable a_table)
		{
			tableData.Clear();
			tableData.Merge(a_table, false, MissingSchemaAction.Add);
		}
		#endregion

		/// <summary>The result of the last action of the tab (lib.common.API.OK when the delete went through).</summary>
		protected int returnCode = lib.common.API.OK;

		public void showErrorMessage(string a_message)
		{
			MessageBox.Show(this, a_message, ClientInfo.msg("Msg.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>The tab's data object reads the tab's source (its table's name).</summary>
		protected override string dataObjectSource
		{
			get { return tableData.TableName; }
		}

		/// <summary>The tab shows the rows its data object read.</summary>
		protected override void onDataObjectRead(DataTable a_rows)
		{
			dataSource = a_rows;
		}

		/// <summary>The name of the tab's first key field: the first of keyFields, else its table's first key column, else its first column.</summary>
		protected string KEY_FIELD_NAME_1
		{
			get
			{
				string[] l_keys = keyFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
				if (l_keys.Length > 0)
				{
					return l_keys[0].Trim();
				}
				if (tableData.PrimaryKey.Length > 0)
				{
					return tableData.PrimaryKey[0].ColumnName;
				}
				return tableData.Columns.Count > 0 ? tableData.Columns[0].ColumnName : "";
			}
		}

		#region page
		private UIViewPage m_page;

		/// <summary>The page of the detail view (its row, queries and menu).</summary>
		public UIViewPage getPage()
		{
			if (m_page == null)
			{
				m_page = new UIViewPage(this);
			}
			return m_page;
		}

		public UIGrid getGrid()
		{
			return gridData;
		}
		#endregion
	}
}
