using System;
using System.Data;
using System.Windows.Forms;
using lib.data;
using lib.info;
using lib.ui.control;

namespace lib.ui.appform
{
	/// <summary>
	/// The lookup dialog: a grid of the rows of the query "Lookup.&lt;lookup key&gt;" for the given
	/// conditions, closed with OK (a double click on a row does the same) or Cancel. selectDataRow adds the
	/// picked rows to a table of the calling screen; showLookup returns the one picked row.
	/// </summary>
	public class UIViewLookup : Form
	{
		#region Fields

		public UIGrid gridLookup;
		private Button btnOK;
		private Button btnCancel;
		private Panel panelButtons;

		#endregion

		#region Constructors

		public UIViewLookup()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.gridLookup = new UIGrid();
			this.panelButtons = new Panel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.gridLookup.Dock = DockStyle.Fill;
			this.gridLookup.Name = "gridLookup";
			this.gridLookup.DoubleClick += new EventHandler(this.gridLookup_DoubleClick);
			this.btnOK.Text = lib.dal.StringResources.STR_BUTTON_OK;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(8, 6);
			this.btnCancel.Text = lib.dal.StringResources.STR_BUTTON_CLOSE;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(92, 6);
			this.panelButtons.Dock = DockStyle.Bottom;
			this.panelButtons.Height = 36;
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.Controls.Add(this.gridLookup);
			this.Controls.Add(this.panelButtons);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Size = new System.Drawing.Size(480, 360);
		}

		#endregion

		#region Methods

		/// <summary>A lookup dialog over the rows of "Lookup.&lt;a_lookupKey&gt;" for the conditions given.</summary>
		public static UIViewLookup createViewLookup(string a_lookupKey, ParameterRow a_param, SqlParameterRow a_sqlParam)
		{
			UIViewLookup l_view = new UIViewLookup();
			l_view.Text = a_lookupKey;
			DataTable l_table = ClientInfo.CurrentDBEngine.retrieveTable(UIWinCombo.LOOKUP_QUERY_PREFIX + a_lookupKey, a_param, a_sqlParam);
			l_view.gridLookup.gridAttribute.allowAddNew = false;
			l_view.gridLookup.gridAttribute.allowEdit = false;
			l_view.gridLookup.gridAttribute.allowDelete = false;
			l_view.gridLookup.DataSource = l_table;
			return l_view;
		}

		/// <summary>The row picked, or null when none is.</summary>
		public DataRow getSelectedRow()
		{
			return gridLookup.getSelectedRow();
		}

		/// <summary>Shows the lookup over a_owner; the row picked, or null when it was closed without one.</summary>
		public static DataRow showLookup(Control a_owner, string a_lookupKey, ParameterRow a_param)
		{
			using (UIViewLookup l_view = createViewLookup(a_lookupKey, a_param, null))
			{
				return l_view.ShowDialog(a_owner == null ? null : a_owner.FindForm()) == DialogResult.OK ? l_view.getSelectedRow() : null;
			}
		}

		public static void selectDataRow(Control a_owner, string a_lookupKey, ParameterRow a_param, DataTable a_table, string a_keyColumn, string a_columns)
		{
			selectDataRow(a_owner, a_lookupKey, a_param, null, a_table, a_keyColumn, a_columns);
		}

		/// <summary>
		/// Shows the lookup (several rows may be picked) under the columns a_columns and adds each picked
		/// row to a_table, copying them; a row whose a_keyColumn value a_table already holds is not added again.
		/// </summary>
		public static void selectDataRow(Control a_owner, string a_lookupKey, ParameterRow a_param, SqlParameterRow a_sqlParam, DataTable a_table, string a_keyColumn, string a_columns)
		{
			using (UIViewLookup l_view = createViewLookup(a_lookupKey, a_param, a_sqlParam))
			{
				l_view.gridLookup.MultiSelect = true;
				l_view.gridLookup.setColumnsVisible(a_columns);
				if (l_view.ShowDialog(a_owner == null ? null : a_owner.FindForm()) != DialogResult.OK)
				{
					return;
				}
				foreach (DataRow l_picked in l_view.gridLookup.getSelectedRows())
				{
					if (a_table.Columns.Contains(a_keyColumn) && l_picked.Table.Columns.Contains(a_keyColumn)
						&& a_table.Select(a_keyColumn + " = '" + l_picked[a_keyColumn].ToString().Replace("'", "''") + "'").Length > 0)
					{
						continue;
					}
					DataRow l_row = a_table.NewRow();
					lib.util.Library.copyDataRow(l_picked, l_row, a_columns);
					a_table.Rows.Add(l_row);
				}
			}
		}

		private void gridLookup_DoubleClick(object sender, EventArgs e)
		{
			if (gridLookup.getSelectedRow() != null)
			{
				this.DialogResult = DialogResult.OK;
			}
		}

		#endregion
	}
}
