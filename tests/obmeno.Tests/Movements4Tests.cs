using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Stock withdrawal requests, market news, fund orders and the sized dialogs, used the user's way.</summary>
	public class Movements4Tests
	{
		/// <summary>
		/// Stock Withdrawal Requests: a row clicked picks its branch from its list, Confirm files the request, which In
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
				Assert.Equal(1, l_grid.RowCount);
				System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(l_grid.Columns["cpm_prod_id"].Index, 0, false);
				FormFaultsTests.mouse(l_grid, 0x201, l_cell.X + 5, l_cell.Y + 5);
				FormFaultsTests.mouse(l_grid, 0x202, l_cell.X + 5, l_cell.Y + 5);
				Assert.False(l_grid.Columns["枱頭落貨"].Visible);
				DataGridViewComboBoxCell l_branch = Assert.IsType<DataGridViewComboBoxCell>(l_grid.Rows[0].Cells["selectedBracnh"]);
				Assert.Equal(2, ((DataTable)l_branch.DataSource).Rows.Count);
				l_grid.CurrentCell = l_branch;
				Assert.True(l_grid.BeginEdit(true));
				((ComboBox)l_grid.EditingControl).SelectedValue = "KLN";
				Assert.True(l_grid.EndEdit());
				Assert.Equal("KLN", l_branch.Value);
				((Button)FrameworkFaultsTests.field(l_form.view, "btnOK")).PerformClick();
				DataTable l_shown = (DataTable)((lib.ui.control.UIGrid)FrameworkFaultsTests.field(l_form.view, "uiGridInProgress")).DataSource;
				Assert.Single(l_shown.Select("product_code = 'HKEX:00941' and 數量 = 1000 and 進行中Status = '等待內部審批'"));
				Assert.Contains("Save Successfully!", FrameworkFaultsTests.newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
