using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Stock withdrawal requests, market news, fund orders and the sized dialogs, used the user's way.</summary>
	public class WithdrawalFundOrderAndDialogTests
	{
		/// <summary>
		/// Stock Withdrawal Requests: the row clicked picks its branch from its list, Confirm files the requests, which In
		/// Progress lists, and a second Fetch lists the products once.
		/// </summary>
		[Fact]
		public void withdrawalRequestPicksItsBranchAndShowsInProgress()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductWithdraw");
			try
			{
				int l_messages = TestSession.messages.Count;
				Control l_box = (Control)FrameworkFaultsTests.field(l_form.view, "txtCaccID");
				l_box.Text = "10002";
				Button l_fetch = (Button)FrameworkFaultsTests.field(l_form.view, "uiButton2");
				l_fetch.PerformClick();
				l_fetch.PerformClick();
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(FrameworkFaultsTests.field(l_form.view, "viewProductWithdrawDetail1"), "gridData");
				((TabControl)FrameworkFaultsTests.field(l_form.view, "tabInit")).SelectedIndex = 0;
				FrameworkFaultsTests.paint(l_grid);
				Assert.Equal(2, l_grid.RowCount);
				System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(l_grid.Columns["cpm_prod_id"].Index, 1, false);
				FormFaultsTests.mouse(l_grid, 0x201, l_cell.X + 5, l_cell.Y + 5);
				FormFaultsTests.mouse(l_grid, 0x202, l_cell.X + 5, l_cell.Y + 5);
				Assert.False(l_grid.Columns["枱頭落貨"].Visible);
				DataGridViewComboBoxCell l_branch = Assert.IsType<DataGridViewComboBoxCell>(l_grid.Rows[1].Cells["selectedBracnh"]);
				Assert.Equal(2, ((DataTable)l_branch.DataSource).Rows.Count);
				l_grid.CurrentCell = l_branch;
				Assert.True(l_grid.BeginEdit(true));
				((ComboBox)l_grid.EditingControl).SelectedValue = "KLN";
				Assert.True(l_grid.EndEdit());
				Assert.Equal("KLN", l_branch.Value);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnOK")).PerformClick();
				DataTable l_shown = (DataTable)((lib.ui.control.UIGrid)FrameworkFaultsTests.field(l_form.view, "uiGridInProgress")).DataSource;
				Assert.Equal(2, l_shown.Select("進行中Status = '等待內部審批'").Length);
				Assert.Contains("Save Successfully!", FrameworkFaultsTests.newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>An order saved while the Fund Order Journal is open shows there after Refresh on its toolbar, beside Filter Order.</summary>
		[Fact]
		public void fundOrderSavedWhileTheJournalIsOpenShowsOnRefresh()
		{
			UIFunctionForm l_journal = FrameworkFaultsTests.open("MTS.FundOrderJournal");
			UIFunctionForm l_entry = CashDeskFundAndBondTests.open("MTS.FundSubscription");
			try
			{
				CashDeskFundAndBondTests.type(l_entry, "textBoxCacc", "C0003");
				CashDeskFundAndBondTests.type(l_entry, "textBoxProductFund21", "ASIA01");
				CashDeskFundAndBondTests.type(l_entry, "txtSubAmt", "12500");
				CashDeskFundAndBondTests.click(l_entry, "btnCalc");
				CashDeskFundAndBondTests.click(l_entry, "btnSave");
				ToolStripItem[] l_items = new ToolStripItem[l_journal.toolBar.Items.Count];
				l_journal.toolBar.Items.CopyTo(l_items, 0);
				Assert.Equal(new string[] { "Refresh", "Filter Order", "Exit" }, System.Array.ConvertAll(l_items, a_item => a_item.Text));
				l_items[0].PerformClick();
				obmeno.ui.ViewFundOrders l_orders = (obmeno.ui.ViewFundOrders)FrameworkFaultsTests.field(l_journal.view, "viewFundOrders");
				Assert.Single(l_orders.dataTable.Select("foorder_acct_no = 'C0003' and foorder_total_amt = 12500"));
			}
			finally
			{
				l_entry.Dispose();
				l_journal.Dispose();
			}
		}

		/// <summary>Terms Agreement and Generate BCAN Report Data open wide enough for their buttons.</summary>
		[Theory]
		[InlineData("MTS.Agreement", "btnDisagree")]
		[InlineData("MTS.GenBCANRptData", "btnGenBCANRptData")]
		public void dialogOpensWideEnoughForItsButtons(string a_function, string a_button)
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open(a_function);
			try
			{
				Control l_button = (Control)FrameworkFaultsTests.field(l_form.view, a_button);
				Assert.True(l_button.Right <= l_form.view.ClientSize.Width, l_button.Right + " > " + l_form.view.ClientSize.Width);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
