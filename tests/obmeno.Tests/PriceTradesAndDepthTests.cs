using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lib.dal;
using lib.ui.form;
using lib.util;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The price screens' trades, depth and product lookup, used the user's way.</summary>
	public class PriceTradesAndDepthTests
	{
		internal static bool waitFor(Func<bool> a_done)
		{
			DateTime l_until = DateTime.Now.AddSeconds(15);
			while (!a_done())
			{
				if (DateTime.Now > l_until)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return true;
		}

		/// <summary>The trade ticker kept by the price server for HKEX 00700 today, the last last.</summary>
		private static DataRow[] ticks()
		{
			DataTable l_ticks = obmeno.server.ServerData.getTable("price_ticks");
			lock (l_ticks)
			{
				return l_ticks.Select("product_id = 'HKEX:00700'", "quote_time");
			}
		}

		/// <summary>Types 700 into the first list of Price Quote Summary (Solace) and selects its row.</summary>
		private static Dapfor.Net.Ui.Grid showTencent(UIFunctionForm a_form)
		{
			Control l_list = (Control)((object[])FrameworkFaultsTests.field(a_form.view, "allViews"))[0];
			NotFoundAndBssTests.type(l_list, "txtStock", "700");
			FrameworkFaultsTests.pressKey(l_list.Controls.Find("txtStock", true)[0], Keys.Return);
			Dapfor.Net.Ui.Grid l_grid = (Dapfor.Net.Ui.Grid)FrameworkFaultsTests.field(l_list, "grid");
			l_grid.Rows[0].Selected = true;
			return l_grid;
		}

		/// <summary>Right-click > Show Trade on the summary lists the product's trades of the day and follows the new ones.</summary>
		[Fact]
		public void showTradeListsTheDaysTradesAndFollowsNewOnes()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteSummary2");
			UIFunctionForm l_trades = null;
			int l_messages = TestSession.messages.Count;
			try
			{
				Dapfor.Net.Ui.Grid l_grid = showTencent(l_form);
				Assert.True(waitFor(() => ticks().Length > 0), "no trade of 00700");
				l_grid.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Show Trade").PerformClick();
				l_trades = Application.OpenForms.OfType<UIFunctionForm>().Single(f => f.view is ViewPriceQuoteTrades);
				DataTable l_table = (DataTable)FrameworkFaultsTests.field(l_trades.view, "tableTrade");
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
				Assert.NotEmpty(l_table.Rows.Cast<DataRow>());
				DataRow l_last = ticks().Last();
				Assert.True(waitFor(() => ticks().Last() != l_last && l_table.Rows.Count > 0 && (string)l_table.Rows[l_table.Rows.Count - 1]["time"] == (string)ticks().Last()["trade_time"]), "the list does not follow the trades");
				DataRow l_row = l_table.Rows[l_table.Rows.Count - 1];
				DataRow l_tick = ticks().Last(t => (string)t["trade_time"] == (string)l_row["time"]);
				Assert.Equal(new object[] { l_tick["price"], l_tick["volume"] }, new object[] { l_row["price"], l_row["qty"] });
				Assert.Equal("00700 (HKEX)", l_trades.view.Text);
			}
			finally
			{
				if (l_trades != null)
				{
					l_trades.Close();
				}
				l_form.Dispose();
			}
		}

		/// <summary>Market Depth shows each level's volume with its orders in Bid Vol and Ask Vol.</summary>
		[Fact]
		public void marketDepthShowsTheVolumeOfEachLevel()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteDetailMD");
			try
			{
				((Control)FrameworkFaultsTests.field(l_form.view, "txtExchange")).Text = "HKEX";
				Control l_box = (Control)FrameworkFaultsTests.field(l_form.view, "txtProductCode");
				l_box.Text = "700";
				FrameworkFaultsTests.pressKey(l_box, Keys.Enter);
				DataTable l_table = (DataTable)FrameworkFaultsTests.field(l_form.view, "tableData");
				Assert.True(waitFor(() => l_table.Rows.Count > 0 && Library.toDecimal(l_table.Rows[0]["bid_price"]) > 0));
				Assert.Equal(new object[] { "1000 (3)", "800 (2)" }, new object[] { l_table.Rows[0]["bid_qty"], l_table.Rows[0]["ask_qty"] });
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Reset Market Depth on the summary shows each level's price and volume in B5..B1 and A1..A5.</summary>
		[Fact]
		public void resetMarketDepthShowsThePriceAndVolumeOfEachLevel()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteSummary2");
			try
			{
				Dapfor.Net.Ui.Grid l_grid = showTencent(l_form);
				l_grid.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Reset Market Depth").PerformClick();
				Assert.True(waitFor(() => ((obmeno.common.DapforBusinessData.Feeder)l_grid.Rows[0].DataObject).PD_bid_1 > 0));
				Dictionary<string, string> l_texts = new Dictionary<string, string>();
				l_grid.PaintCell += delegate (object a_sender, Dapfor.Net.Ui.PaintCellEventArgs a_e)
				{
					l_texts[a_e.Cell.Column.Id] = a_e.Text;
				};
				FrameworkFaultsTests.paint(l_grid);
				obmeno.common.DapforBusinessData.Feeder l_feeder = (obmeno.common.DapforBusinessData.Feeder)l_grid.Rows[0].DataObject;
				Assert.Equal(l_feeder.PD_bid_1 + Environment.NewLine + "1000 (3)", l_texts["PD_bid_1"]);
				Assert.Equal(l_feeder.PD_ask_1 + Environment.NewLine + "800 (2)", l_texts["PD_ask_1"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Quote List > Add Product heads the lookup's columns with their captions, not the field names.</summary>
		[Fact]
		public void addProductLookupHeadsItsColumnsWithCaptions()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList");
			string[] l_headers = null;
			try
			{
				l_form.view.GetType().GetMethod("setExchange").Invoke(l_form.view, new object[] { "HKEX" });
				using (System.Windows.Forms.Timer l_timer = new System.Windows.Forms.Timer())
				{
					l_timer.Interval = 200;
					l_timer.Tick += delegate
					{
						UILookupDialog l_dialog = Application.OpenForms.OfType<UILookupDialog>().FirstOrDefault(f => f.Visible);
						if (l_dialog != null)
						{
							l_timer.Stop();
							l_headers = ((DataGridView)l_dialog.Controls["grid"]).Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
							l_dialog.Close();
						}
					};
					l_timer.Start();
					((MenuItem)FrameworkFaultsTests.field(l_form.view, "menuAddProduct")).PerformClick();
				}
				Assert.Equal(new string[] { "Product Code", "Product Name" }, l_headers);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
