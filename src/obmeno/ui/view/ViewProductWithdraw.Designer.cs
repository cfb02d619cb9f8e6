using System;
using System.Windows.Forms;
using lib.ui.control;

namespace obmeno.ui.view
{
	public partial class ViewProductWithdraw
	{
		#region designer fields
		private UILabel lblCaccID = new UILabel();
		private UITextBox txtCaccID = new UITextBox();
		private UIButton uiButton2 = new UIButton();
		private UIButton btnOK = new UIButton();
		private UITabControl tabInit = new UITabControl();
		private TabPage XPTabPage1 = new TabPage("Withdraw");
		private TabPage XPTabPage3 = new TabPage("In Progress");
		/// <summary>The products of the client to withdraw.</summary>
		private ViewProductWithdrawDetail viewProductWithdrawDetail1 = new ViewProductWithdrawDetail();
		/// <summary>The client's withdrawals in progress.</summary>
		private UIGrid uiGridInProgress = new UIGrid();
		private lib.ui.UiSession m_session = new lib.ui.UiSession();
		#endregion

		/// <summary>The client account box and its buttons above the two tabs: the products to withdraw and the withdrawals in progress.</summary>
		public override void initializeUIForm()
		{
			FlowLayoutPanel l_top = new FlowLayoutPanel();
			l_top.Dock = DockStyle.Top;
			l_top.AutoSize = true;
			lblCaccID.Text = "Client Acc";
			lblCaccID.AutoSize = true;
			uiButton2.Text = "Fetch";
			btnOK.Text = "Confirm";
			l_top.Controls.AddRange(new Control[] { lblCaccID, txtCaccID, uiButton2, btnOK });
			// the detail rows carry the branches to deliver at (a row's list) and the branch picked
			viewProductWithdrawDetail1.tableData.Columns.Add("枱頭落貨", typeof(object));
			viewProductWithdrawDetail1.tableData.Columns.Add("selectedBracnh", typeof(string));
			viewProductWithdrawDetail1.Dock = DockStyle.Fill;
			XPTabPage1.Controls.Add(viewProductWithdrawDetail1);
			// placed after the form set its view up: the detail binds its grid to its rows itself
			viewProductWithdrawDetail1.ensureInitialized();
			uiGridInProgress.Dock = DockStyle.Fill;
			XPTabPage3.Controls.Add(uiGridInProgress);
			tabInit.TabPages.Add(XPTabPage1);
			tabInit.TabPages.Add(XPTabPage3);
			tabInit.Dock = DockStyle.Fill;
			Controls.Add(tabInit);
			Controls.Add(l_top);
			txtCaccID.KeyPress += new KeyPressEventHandler(txtCaccID_KeyPress);
			txtCaccID.KeyDown += new KeyEventHandler(txtCaccID_KeyDown);
			txtCaccID.Leave += new EventHandler(txtCaccID_Leave);
			uiButton2.Click += new EventHandler(uiButton2_Click);
			btnOK.Click += new EventHandler(btnOK_Click);
			viewProductWithdrawDetail1.GridRowClick += new MouseEventHandler(viewProductWithdrawDetail1_GridRowClick);
			viewProductWithdrawDetail1.getGrid().ColumnAdded += new DataGridViewColumnEventHandler(detailGrid_ColumnAdded);
			viewProductWithdrawDetail1.getGrid().CurrentCellChanged += new EventHandler(detailGrid_CurrentCellChanged);
			viewProductWithdrawDetail1.tableData.ColumnChanged += new System.Data.DataColumnChangeEventHandler(detailTable_ColumnChanged);
			uiGridInProgress.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(uiGridInProgress_FormattingRow);
			Load += new EventHandler(ViewProductWithdraw_Load);
			base.initializeUIForm();
		}

		/// <summary>A row's list of branches (枱頭落貨) is not shown: its Branch cell picks from it.</summary>
		private void detailGrid_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			if (e.Column.Name == "枱頭落貨")
			{
				((Janus.Windows.GridEX.GridEXColumn)e.Column.Tag).Visible = false;
			}
		}

		/// <summary>The row in the grid's focus is the current row of the detail's rows, which the screen reads and gives its branches.</summary>
		private void detailGrid_CurrentCellChanged(object sender, EventArgs e)
		{
			DataGridViewRow l_row = ((DataGridView)viewProductWithdrawDetail1.getGrid()).CurrentRow;
			int l_index = l_row == null || !(l_row.DataBoundItem is System.Data.DataRowView) ? -1 : viewProductWithdrawDetail1.tableData.Rows.IndexOf(((System.Data.DataRowView)l_row.DataBoundItem).Row);
			if (l_index >= 0)
			{
				BindingContext[viewProductWithdrawDetail1.DataSource].Position = l_index;
			}
		}

		/// <summary>A row given its list of branches gets a Branch cell that picks the branch from that list.</summary>
		private void detailTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			if (e.Column.ColumnName != "枱頭落貨" || !(e.ProposedValue is System.Data.DataTable))
			{
				return;
			}
			foreach (DataGridViewRow l_row in viewProductWithdrawDetail1.getGrid().Rows)
			{
				System.Data.DataRowView l_item = l_row.DataBoundItem as System.Data.DataRowView;
				if (l_item != null && l_item.Row == e.Row && !(l_row.Cells["selectedBracnh"] is DataGridViewComboBoxCell))
				{
					DataGridViewComboBoxCell l_cell = new DataGridViewComboBoxCell();
					l_cell.DataSource = e.ProposedValue;
					l_cell.ValueMember = "branch_code";
					l_cell.DisplayMember = "branch_code";
					// an edit open in the cell replaced would go on in the next cell (the Client) and clear it
					l_row.DataGridView.CancelEdit();
					l_row.Cells["selectedBracnh"] = l_cell;
				}
			}
		}
	}
}
