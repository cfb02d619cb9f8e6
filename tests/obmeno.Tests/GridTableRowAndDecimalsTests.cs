using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Grids met by use: a grid given a new table, a new row typed after a click, a price's decimals.</summary>
	public class GridTableRowAndDecimalsTests
	{
		/// <summary>A left click on the cell a_column, a_row of a_grid.</summary>
		internal static void click(DataGridView a_grid, int a_column, int a_row)
		{
			System.Drawing.Rectangle l_cell = a_grid.GetCellDisplayRectangle(a_column, a_row, false);
			FormFaultsTests.mouse(a_grid, 0x201, l_cell.X + 5, l_cell.Y + 5);
			FormFaultsTests.mouse(a_grid, 0x202, l_cell.X + 5, l_cell.Y + 5);
		}

		/// <summary>Approve on a pending account transaction, its row scrolled to its last column, lists the transactions again: the grid given the new table paints.</summary>
		[Fact]
		public void anApprovedAccountTransactionLeavesAGridThatPaints()
		{
			DataRow l_trx = ServerData.getTable("bank_sec_trx").Select("trx_id = 'BS0002'")[0];
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BankSecAccountApproval");
			try
			{
				UIGrid l_grid = (UIGrid)FrameworkFaultsTests.field(l_form.view, "gridData");
				click(l_grid, 0, 1);
				FrameworkFaultsTests.pressKey(l_grid, Keys.End);
				((Control)FrameworkFaultsTests.field(l_form.view, "taRemark")).Text = "seen";
				((ToolStripButton)FrameworkFaultsTests.field(l_form.view, "gsApprove")).PerformClick();
				FrameworkFaultsTests.paint(l_grid);
				Assert.Equal("A", l_trx["STAGE"]);
			}
			finally
			{
				l_form.Dispose();
				l_trx["STAGE"] = "P";
			}
		}

		/// <summary>A currency's cell typed in and left with Escape, then New and Insert: the keys still come to the grid, which gives a row to type into.</summary>
		[Fact]
		public void insertAfterNewGivesACurrencyRow()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.Ccy");
			try
			{
				lib.ui.appform.UIViewCcy l_view = (lib.ui.appform.UIViewCcy)l_form.view;
				click(l_view.gridCcy, 2, 0);
				FrameworkFaultsTests.pressKey(l_view.gridCcy, Keys.F2);
				FrameworkFaultsTests.pressKey(l_view.gridCcy.EditingControl, Keys.Escape);
				l_view.performTask(l_view.tbNew);
				Control l_focused = FrameworkFaultsTests.all(l_form).FirstOrDefault(c => c.Focused);
				Assert.Same(l_view.gridCcy, l_focused);
				FrameworkFaultsTests.pressKey(l_focused, Keys.Insert);
				Assert.Equal(1, l_view.gridCcy.Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The trade of order 000002 at 71.20 shows its price as 71.2 on the enquiry's Trade tab: the price column takes the digits the value has.</summary>
		[Fact]
		public void orderEnquiryShowsATradePriceWithItsDecimals()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderEnquiry");
			try
			{
				Control l_box = (Control)FrameworkFaultsTests.field(l_form.view, "txtOrderNo");
				l_box.Text = "000002";
				FrameworkFaultsTests.pressKey(l_box, Keys.Tab);
				TabControl l_pages = (TabControl)FrameworkFaultsTests.field(l_form.view, "pagesGrid");
				System.Drawing.Rectangle l_tab = l_pages.GetTabRect(l_pages.TabPages.IndexOfKey("pageTrade"));
				FormFaultsTests.mouse(l_pages, 0x201, l_tab.X + 5, l_tab.Y + 5);
				FormFaultsTests.mouse(l_pages, 0x202, l_tab.X + 5, l_tab.Y + 5);
				UIGrid l_grid = (UIGrid)FrameworkFaultsTests.field(l_form.view, "uiGrid1");
				Assert.Equal("71.2", l_grid.Rows[0].Cells["price"].FormattedValue);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
