using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Issue 52: faults met from the menu that the reviewed mends take away (Stock Withdrawal Requests).</summary>
	public class Mends524Tests
	{
		/// <summary>Stock Withdrawal Requests: Confirm pressed twice for the products fetched files each request once.</summary>
		[Fact]
		public void confirmPressedTwiceFilesEachRequestOnce()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductWithdraw");
			DataTable l_requests = ServerData.getTable("cacc_product_withdraw_request");
			int l_before = l_requests.Select("cpm_client_acc_id = '10003'").Length;
			try
			{
				((Control)FrameworkFaultsTests.field(l_form.view, "txtCaccID")).Text = "10003";
				((Button)FrameworkFaultsTests.field(l_form.view, "uiButton2")).PerformClick();
				DataGridView l_grid = (DataGridView)FrameworkFaultsTests.field(FrameworkFaultsTests.field(l_form.view, "viewProductWithdrawDetail1"), "gridData");
				((TabControl)FrameworkFaultsTests.field(l_form.view, "tabInit")).SelectedIndex = 0;
				FrameworkFaultsTests.paint(l_grid);
				System.Drawing.Rectangle l_cell = l_grid.GetCellDisplayRectangle(l_grid.Columns["cpm_prod_id"].Index, 0, false);
				FormFaultsTests.mouse(l_grid, 0x201, l_cell.X + 5, l_cell.Y + 5);
				FormFaultsTests.mouse(l_grid, 0x202, l_cell.X + 5, l_cell.Y + 5);
				l_grid.CurrentCell = l_grid.Rows[0].Cells["selectedBracnh"];
				Assert.True(l_grid.BeginEdit(true));
				((ComboBox)l_grid.EditingControl).SelectedValue = "HQ";
				Assert.True(l_grid.EndEdit());
				Button l_confirm = (Button)FrameworkFaultsTests.field(l_form.view, "btnOK");
				l_confirm.PerformClick();
				l_confirm.PerformClick();
				Assert.Equal(l_before + 1, l_requests.Select("cpm_client_acc_id = '10003'").Length);
			}
			finally
			{
				l_form.Dispose();
				lock (l_requests)
				{
					DataRow[] l_rows = l_requests.Select("cpm_client_acc_id = '10003'");
					for (int i = l_before; i < l_rows.Length; i++)
					{
						l_requests.Rows.Remove(l_rows[i]);
					}
				}
			}
		}
	}
}
