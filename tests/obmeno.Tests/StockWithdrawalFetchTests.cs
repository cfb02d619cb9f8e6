using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens of the Stock Movement and IPO menus, used the user's way.</summary>
	public class StockWithdrawalFetchTests
	{
		/// <summary>Fetch of Stock Withdrawal Requests lists the account's products to withdraw on the Withdraw tab.</summary>
		[Fact]
		public void withdrawalFetchListsTheAccountsProductsOnTheWithdrawTab()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductWithdraw");
			try
			{
				Control l_box = (Control)FrameworkFaultsTests.field(l_form.view, "txtCaccID");
				l_box.Text = "10001";
				((Button)FrameworkFaultsTests.field(l_form.view, "uiButton2")).PerformClick();
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)FrameworkFaultsTests.field(FrameworkFaultsTests.field(l_form.view, "viewProductWithdrawDetail1"), "gridData");
				FrameworkFaultsTests.paint(l_grid);
				Assert.Equal(2, l_grid.RowCount);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The Withdraw tab's columns show texts, not the field names of the account's products.</summary>
		[Fact]
		public void withdrawTabColumnsShowTextsNotFieldNames()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductWithdraw");
			try
			{
				((Control)FrameworkFaultsTests.field(l_form.view, "txtCaccID")).Text = "10001";
				((Button)FrameworkFaultsTests.field(l_form.view, "uiButton2")).PerformClick();
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)FrameworkFaultsTests.field(FrameworkFaultsTests.field(l_form.view, "viewProductWithdrawDetail1"), "gridData");
				Assert.Equal(new string[] { "Product ID", "Quantity", "Branch", "Type", "Feature" }, new string[] { l_grid.Columns["cpm_prod_id"].HeaderText, l_grid.Columns["cpm_quantity"].HeaderText, l_grid.Columns["selectedBracnh"].HeaderText, l_grid.Columns["TP"].HeaderText, l_grid.Columns["FeatureName"].HeaderText });
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
