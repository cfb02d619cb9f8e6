using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The Pelvodex market data screens opened from the menu, a product typed in, showing what the stand-in's feed answers.</summary>
	public class MarketDataProductTests
	{
		/// <summary>Opens the screen, types the exchange and product, presses Enter as the keyboard does (the form's keys first) and waits for a_grid to fill.</summary>
		private static UIGrid2 showProduct(UIFunctionForm a_form, string a_exchange, string a_product, string a_grid)
		{
			a_form.Show();
			Application.DoEvents();
			a_form.view.Controls.Find("txtExchangeCode", true)[0].Text = a_exchange;
			Control l_product = a_form.view.Controls.Find("txtProductCode", true)[0];
			l_product.Text = a_product;
			l_product.Focus();
			Message l_key = Message.Create(l_product.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
			if (!l_product.PreProcessMessage(ref l_key))
			{
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(l_product, new object[] { new KeyEventArgs(Keys.Enter) });
			}
			UIGrid2 l_grid = (UIGrid2)a_form.view.Controls.Find(a_grid, true)[0];
			for (DateTime l_end = DateTime.Now.AddSeconds(10); DateTime.Now < l_end && l_grid.Rows.Count == 0; )
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return l_grid;
		}

		[Fact]
		public void bidAskQueueShowsTheQuotedPricesAndTheQueuedOrders()
		{
			using (UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MarketDataBidAskQueue"))
			{
				DataRow[] l_queued = ServerData.getTable("orders").Select("product_id = 'HKEX:00005' and bs_flag = 'B' and order_status = 'Q' and price = 62.40 and outstand_qty > 0");
				UIGrid2 l_bid = showProduct(l_form, "HKEX", "00005", "gridBid");
				Row l_level = l_bid.Rows.First(r => (string)r.getValue("Bid") == "62.40");
				Assert.Equal(l_queued.Sum(r => (decimal)r["outstand_qty"]).ToString("0") + " (" + l_queued.Length + ")", l_level.getValue("BidCount"));
				Assert.Contains(l_bid.Rows, r => (string)r.getValue("Bid") == "62.45");
				UIGrid2 l_ask = (UIGrid2)l_form.view.Controls.Find("gridAsk", true)[0];
				Assert.Contains(l_ask.Rows, r => (string)r.getValue("Ask") == "62.50");
			}
		}

		[Fact]
		public void tradeTickerShowsTheProductsTrades()
		{
			using (UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MarketDataTradeTicker"))
			{
				UIGrid2 l_grid = showProduct(l_form, "HKEX", "00941", "gridTT");
				Assert.Equal(ServerData.getTable("trades").Select("product_id = 'HKEX:00941'").Length, l_grid.Rows.Count);
				Row l_first = l_grid.Rows[l_grid.Rows.Count - 1];
				Assert.Equal("09:36:10", l_first.getValue("Time"));
				Assert.Equal("71.20", l_first.getValue("Price"));
				Assert.Equal("1000", l_first.getValue("Vol"));
			}
		}

		[Fact]
		public void generalInfoShowsTheDayAndTheDetailsPage()
		{
			using (UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MarketDataGeneralInfo"))
			{
				UIGrid2 l_grid = showProduct(l_form, "HKEX", "00941", "gridInfo1");
				Assert.Equal("70.90", l_grid.Rows[0].getValue("PrevClose"));
				Assert.Equal(ServerData.getTable("trades").Select("product_id = 'HKEX:00941'").Sum(r => (decimal)r["qty"]).ToString("N2"), l_grid.Rows[0].getValue("DayVol"));
				((Button)l_form.view.Controls.Find("btnMktData2", true)[0]).PerformClick();
				UIGrid2 l_details = (UIGrid2)l_form.view.Controls.Find("gridInfo2", true)[0];
				Assert.True(l_details.Visible);
				Assert.Equal("HKD", l_details.Rows[0].getValue("Ccy"));
				Assert.Equal("500", l_details.Rows[0].getValue("Lotsize"));
			}
		}
	}
}
