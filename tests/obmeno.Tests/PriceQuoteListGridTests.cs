using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The GridEX grids of the price screens, used the user's way.</summary>
	public class PriceQuoteListGridTests
	{
		/// <summary>Price Quote List: a product taken out with the Delete key comes back when its code is typed again.</summary>
		[Fact]
		public void priceQuoteListTakesBackAProductDeletedWithTheDeleteKey()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList");
			try
			{
				UIGrid l_grid = (UIGrid)l_form.view.Controls.Find("grid", true)[0];
				DataTable l_table = (DataTable)FrameworkFaultsTests.field(l_form.view, "tablePQ");
				NotFoundAndBssTests.type(l_form.view, "txtStock", "00005");
				FrameworkFaultsTests.pressKey(l_form.view.Controls.Find("txtStock", true)[0], Keys.Return);
				Assert.Single(l_table.Select("product_code = '00005'"));
				l_grid.Row = 0;
				FrameworkFaultsTests.pressKey(l_grid, Keys.Delete);
				Assert.Empty(l_table.Select("product_code = '00005'"));
				NotFoundAndBssTests.type(l_form.view, "txtStock", "00005");
				FrameworkFaultsTests.pressKey(l_form.view.Controls.Find("txtStock", true)[0], Keys.Return);
				Assert.Single(l_table.Select("product_code = '00005'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Quote List > Reset Market Depth shows each level's volume beside its price.</summary>
		[Fact]
		public void priceQuoteListResetMarketDepthShowsEachLevelsVolume()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList");
			try
			{
				UIGrid l_grid = (UIGrid)l_form.view.Controls.Find("grid", true)[0];
				((MenuItem)FrameworkFaultsTests.field(l_form.view, "menuResetMarketDepthView")).PerformClick();
				string[] l_shown = l_grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DataPropertyName).ToArray();
				for (int i = 1; i <= 5; i++)
				{
					Assert.Contains("PD_bidvol_" + i, l_shown);
					Assert.Contains("PD_askvol_" + i, l_shown);
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
