using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Stock Withdrawal Requests, used the user's way.</summary>
	public class StockWithdrawalRequestsTests
	{
		/// <summary>Stock Withdrawal Requests: a request filed by Confirm shows on In Progress with its request number and time.</summary>
		[Fact]
		public void confirmedRequestShowsItsNumberAndTimeInProgress()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductWithdraw");
			try
			{
				fetchAndPickTheBranchOfTheFirstProduct(l_form, "10003");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnOK")).PerformClick();
				DataTable l_shown = (DataTable)((lib.ui.control.UIGrid)FrameworkFaultsTests.field(l_form.view, "uiGridInProgress")).DataSource;
				Assert.Single(l_shown.Select("request_no like 'W%' and request_time is not null"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Stock Withdrawal Requests: fetches the products of the account and picks branch HQ on the first row, as a user does.</summary>
		internal static void fetchAndPickTheBranchOfTheFirstProduct(UIFunctionForm a_form, string a_cacc)
		{
			((Control)FrameworkFaultsTests.field(a_form.view, "txtCaccID")).Text = a_cacc;
			((Button)FrameworkFaultsTests.field(a_form.view, "uiButton2")).PerformClick();
			DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(FrameworkFaultsTests.field(a_form.view, "viewProductWithdrawDetail1"), "gridData");
			((TabControl)FrameworkFaultsTests.field(a_form.view, "tabInit")).SelectedIndex = 0;
			FrameworkFaultsTests.paint(l_grid);
			System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(l_grid.Columns["cpm_prod_id"].Index, 0, false);
			FormFaultsTests.mouse(l_grid, 0x201, l_cell.X + 5, l_cell.Y + 5);
			FormFaultsTests.mouse(l_grid, 0x202, l_cell.X + 5, l_cell.Y + 5);
			l_grid.CurrentCell = l_grid.Rows[0].Cells["selectedBracnh"];
			Assert.True(l_grid.BeginEdit(true));
			((ComboBox)l_grid.EditingControl).SelectedValue = "HQ";
			Assert.True(l_grid.EndEdit());
		}

		/// <summary>Stock Withdrawal Requests: a click on a row's Branch cell, open for editing, loads its branches and leaves the row's Client as it was.</summary>
		[Fact]
		public void branchCellClickedKeepsTheRowsClient()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductWithdraw");
			try
			{
				((Control)FrameworkFaultsTests.field(l_form.view, "txtCaccID")).Text = "10001";
				((Button)FrameworkFaultsTests.field(l_form.view, "uiButton2")).PerformClick();
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(FrameworkFaultsTests.field(l_form.view, "viewProductWithdrawDetail1"), "gridData");
				((TabControl)FrameworkFaultsTests.field(l_form.view, "tabInit")).SelectedIndex = 0;
				FrameworkFaultsTests.paint(l_grid);
				l_grid.CurrentCell = l_grid.Rows[0].Cells["selectedBracnh"];
				Assert.True(l_grid.BeginEdit(true));
				System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(l_grid.CurrentCell.ColumnIndex, 0, false);
				FormFaultsTests.mouse(l_grid, 0x201, l_cell.X + 5, l_cell.Y + 5);
				FormFaultsTests.mouse(l_grid, 0x202, l_cell.X + 5, l_cell.Y + 5);
				Assert.IsType<DataGridViewComboBoxCell>(l_grid.Rows[0].Cells["selectedBracnh"]);
				l_grid.EndEdit();
				Assert.Equal("10001", l_grid.Rows[0].Cells["client_acc_id"].Value);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
