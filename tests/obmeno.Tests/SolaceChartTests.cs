using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Show Chart2 of Price Quote Summary (Solace) as a user meets it.</summary>
	public class SolaceChartTests
	{
		/// <summary>Pumps the screens' messages until a_done holds, for up to a_seconds.</summary>
		private static bool pump(double a_seconds, Func<bool> a_done)
		{
			DateTime l_until = DateTime.Now.AddSeconds(a_seconds);
			while (!a_done())
			{
				if (DateTime.Now > l_until)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(20);
			}
			return true;
		}

		/// <summary>The trades of HKEX 00700 that the price server kept (the day's ticks), the last first.</summary>
		private static System.Data.DataRow[] ticks()
		{
			System.Data.DataTable l_ticks = obmeno.server.ServerData.getTable("price_ticks");
			lock (l_ticks)
			{
				return l_ticks.Select("product_id = 'HKEX:00700'", "quote_time desc");
			}
		}

		/// <summary>Right-click > Show Chart2 on a product of the summary opens its minute chart with the day's prices, painted once a change (not again and again).</summary>
		[Fact]
		public void showChart2OpensTheChartOfTheProduct()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteSummary2");
			UIFunctionForm l_chartForm = null;
			int l_messages = TestSession.messages.Count;
			try
			{
				Control l_list = (Control)((object[])FrameworkFaultsTests.field(l_form.view, "allViews"))[0];
				NotFoundAndBssTests.type(l_list, "txtStock", "700");
				FrameworkFaultsTests.pressKey(l_list.Controls.Find("txtStock", true)[0], Keys.Return);
				Dapfor.Net.Ui.Grid l_grid = (Dapfor.Net.Ui.Grid)FrameworkFaultsTests.field(l_list, "grid");
				Assert.Single(l_grid.Rows);
				// the day's ticks of the product, which the chart's history is made of
				Assert.True(pump(10, () => ticks().Length > 0));
				l_grid.Rows[0].Selected = true;
				l_grid.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Show Chart2").PerformClick();
				l_chartForm = Application.OpenForms.OfType<UIFunctionForm>().Single(f => f.view is ViewPriceQuoteSolaceChart);
				Assert.Equal("HKEX:00700 Tencent", l_chartForm.view.Text);
				AxStockChartX l_chart = (AxStockChartX)FrameworkFaultsTests.field(l_chartForm.view, "axStockChartX1");
				double l_opened = l_chart.GetValue("00700.close", l_chart.RecordCount);
				int l_paints = 0;
				l_chart.PaintEvent += delegate (object a_sender, _DStockChartXEvents_PaintEvent a_e)
				{
					l_paints += a_e.panel == 0 ? 1 : 0;
					// a chart that paints again and again is hidden, else the messages never run out
					l_chart.Visible = l_paints < 100;
				};
				pump(3, () => false);
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
				Assert.True(l_opened > 0, "no close price");
				// prices on the first panel, volume on the second (the bottom fifth)
				Assert.Equal(0, l_chart.GetPanelBySeriesName("00700.close"));
				Assert.Equal(1, l_chart.GetPanelBySeriesName("00700.volume"));
				// quotes move once a second: a few paints in three seconds, not one after another
				Assert.InRange(l_paints, 1, 15);
				// the quotes that come after move the last bar's close with the product's trades
				Assert.True(pump(10, () => Convert.ToDouble(ticks()[0]["price"]) != l_opened && l_chart.GetValue("00700.close", l_chart.RecordCount) == Convert.ToDouble(ticks()[0]["price"])), "the chart does not follow the quotes");
			}
			finally
			{
				if (l_chartForm != null)
				{
					l_chartForm.Close();
				}
				l_form.Dispose();
			}
		}
	}
}
