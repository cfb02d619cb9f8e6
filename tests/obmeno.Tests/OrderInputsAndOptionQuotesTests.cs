using System;
using System.Data;
using System.Windows.Forms;
using lib.service;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The global and HKF order inputs and the HK options price quotes, opened from the main window's function list.</summary>
	public class OrderInputsAndOptionQuotesTests
	{
		private static DataTable orders(string a_cacc)
		{
			return ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders(a_cacc);
		}

		/// <summary>The global order input (market) sells below the bid (by its spread box) from its Sell button.</summary>
		[Fact]
		public void globalOrderInputMarketSells()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobalMkt");
			try
			{
				ViewOrderInput l_view = Assert.IsType<ViewOrderInputGlobalMkt>(l_form.view);
				l_form.Show();
				l_view.setValue("S", "HKEX", "00005", "C0001", "L", 70m, 1200m, null, null, null, DateTime.MinValue);
				((Button)l_view.Controls.Find("btnSell", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			decimal l_bid = obmeno.info.MTSClientInfo.getPriceFeedData("HKEX", "00005").getEffectiveBid();
			Assert.Single(orders("C0001").Select("product_code = '00005' and bs_flag = 'S' and qty = 1200 and price < " + l_bid));
		}

		/// <summary>The HKF order inputs send a futures order from their Save button.</summary>
		[Theory]
		[InlineData("MTS.OrderInputHKF", 20152)]
		[InlineData("MTS.OrderInputHKF3", 20153)]
		public void hkfOrderInputsSendAFuturesOrder(string a_function, int a_price)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				ViewOrderInput l_view = Assert.IsAssignableFrom<ViewOrderInputHKF>(l_form.view);
				l_form.Show();
				l_view.setValue("B", "HKF", "MHIF7", "C0001", "L", a_price, 2m, null, null, null, DateTime.MinValue);
				((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Single(orders("C0001").Select("product_code = 'MHIF7' and bs_flag = 'B' and qty = 2 and price = " + a_price));
		}
	

		/// <summary>The HK (stock) options price quotes list the option series that the user picks, a row a strike, with the Greeks against the underlying's price.</summary>
		[Theory]
		[InlineData("MTS.PriceQuoteHKOptions", "HSI2701", 20000, 20200)]
		[InlineData("MTS.PriceQuoteHKStockOptions", "TCH2701", 370, 380)]
		public void hkOptionsQuotesListTheSeriesWithGreeks(string a_function, string a_series, int a_low, int a_high)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				l_form.Show();
				Application.DoEvents();
				((ComboBox)l_form.view.Controls.Find("comboOptions", true)[0]).SelectedValue = a_series;
				DataTable l_rows = (DataTable)typeof(ViewPriceQuoteHKOptions).GetField("tablePQ", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_form.view);
				Assert.Equal(new decimal[] { a_low, a_high }, new decimal[] { Convert.ToDecimal(l_rows.Rows[0]["strike_price"]), Convert.ToDecimal(l_rows.Rows[1]["strike_price"]) });
				double l_low = Convert.ToDouble(l_rows.Rows[0]["c_delta"]);
				double l_high = Convert.ToDouble(l_rows.Rows[1]["c_delta"]);
				Assert.True(l_low > l_high && l_high > 0 && l_low < 1, l_low + " " + l_high);
				Assert.True(Convert.ToDouble(l_rows.Rows[0]["p_delta"]) < 0);
				Assert.Contains("Reset Basic", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<MenuItem>(l_form.view.Controls.Find("gridData", true)[0].ContextMenu.MenuItems), i => i.Text));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
