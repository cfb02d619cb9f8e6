using System;
using System.Reflection;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The Pelvodex market data screens opened from the menu, a product typed in, showing what the stand-in's feed answers.</summary>
	public class MarketDataHollowTests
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
				UIGrid2 l_bid = showProduct(l_form, "HKEX", "00005", "gridBid");
				Assert.Equal(2, l_bid.Rows.Count);
				Assert.Equal("62.45", l_bid.Rows[0].getValue("Bid"));
				Assert.Equal("62.40", l_bid.Rows[1].getValue("Bid"));
				Assert.Equal("800 (1)", l_bid.Rows[1].getValue("BidCount"));
				UIGrid2 l_ask = (UIGrid2)l_form.view.Controls.Find("gridAsk", true)[0];
				Assert.Equal("62.50", l_ask.Rows[0].getValue("Ask"));
			}
		}

		[Fact]
		public void tradeTickerShowsTheProductsTrades()
		{
			using (UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MarketDataTradeTicker"))
			{
				UIGrid2 l_grid = showProduct(l_form, "HKEX", "00941", "gridTT");
				Assert.Equal("09:36:10", l_grid.Rows[0].getValue("Time"));
				Assert.Equal("71.20", l_grid.Rows[0].getValue("Price"));
				Assert.Equal("1000", l_grid.Rows[0].getValue("Vol"));
			}
		}

		[Fact]
		public void generalInfoShowsTheDayAndTheDetailsPage()
		{
			using (UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MarketDataGeneralInfo"))
			{
				UIGrid2 l_grid = showProduct(l_form, "HKEX", "00941", "gridInfo1");
				for (DateTime l_end = DateTime.Now.AddSeconds(10); DateTime.Now < l_end && (string)l_grid.Rows[0].getValue("PrevClose") == "0.00"; )
				{
					Application.DoEvents();
				}
				Assert.Equal("71.20", l_grid.Rows[0].getValue("DayHigh"));
				Assert.Equal("1,000.00", l_grid.Rows[0].getValue("DayVol"));
				((Button)l_form.view.Controls.Find("btnMktData2", true)[0]).PerformClick();
				UIGrid2 l_details = (UIGrid2)l_form.view.Controls.Find("gridInfo2", true)[0];
				Assert.True(l_details.Visible);
				Assert.Equal("HKD", l_details.Rows[0].getValue("Ccy"));
				Assert.Equal("500", l_details.Rows[0].getValue("Lotsize"));
			}
		}
	}
}
