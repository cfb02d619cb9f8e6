using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The row picked in a maintenance screen's grid is the one the toolbar's actions take.</summary>
	public class GridPositionTests
	{
		/// <summary>Clicks the row of a_code in the currency grid, then a_task on the toolbar.</summary>
		private static void pickAndClick(UIFunctionForm a_form, string a_code, string a_task)
		{
			DataGridView l_grid = ((UIViewCcy)a_form.view).gridCcy;
			GridTableRowAndDecimalsTests.click(l_grid, 0, l_grid.Rows.Cast<DataGridViewRow>().First(r => a_code.Equals(r.Cells["ccy"].Value)).Index);
			a_form.toolBar.Items.Cast<ToolStripItem>().First(i => i.Text == a_task).PerformClick();
			Application.DoEvents();
		}

		/// <summary>USD picked in the currency grid, Delete, Yes: USD is deleted and HKD, the first row, kept.</summary>
		[Fact]
		public void deleteTakesTheCurrencyPicked()
		{
			DataTable l_ccys = ServerData.getTable("ccys");
			DataTable l_kept = l_ccys.Copy();
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.Ccy");
			try
			{
				pickAndClick(l_form, "USD", "Delete");
				Assert.Empty(l_ccys.Select("ccy = 'USD'"));
				Assert.Single(l_ccys.Select("ccy = 'HKD'"));
			}
			finally
			{
				l_form.Dispose();
				l_ccys.Rows.Clear();
				foreach (DataRow l_row in l_kept.Rows)
				{
					l_ccys.Rows.Add(l_row.ItemArray);
				}
			}
		}

		/// <summary>USD picked in the currency grid, Open with no code typed: every currency is listed.</summary>
		[Fact]
		public void openWithNoCodeListsEveryCurrency()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.Ccy");
			try
			{
				pickAndClick(l_form, "USD", "Open");
				Assert.Equal(ServerData.getTable("ccys").Rows.Count, ((UIViewCcy)l_form.view).gridCcy.Rows.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
