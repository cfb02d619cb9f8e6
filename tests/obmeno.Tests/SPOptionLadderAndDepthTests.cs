using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.order;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The futures and options (SP) screens whose designers were missing, driven as a user does.</summary>
	public class SPOptionLadderAndDepthTests
	{
		/// <summary>Runs a_user on the dialog of a_viewType once it is open.</summary>
		internal static Timer answerDialog(System.Type a_viewType, System.Action<UIForm> a_user)
		{
			Timer l_timer = new Timer();
			l_timer.Interval = 200;
			l_timer.Tick += delegate (object sender, System.EventArgs e)
			{
				foreach (Form l_open in Application.OpenForms)
				{
					UIForm l_dialog = l_open as UIForm;
					if (l_dialog != null && a_viewType.IsInstanceOfType(l_dialog.view))
					{
						l_timer.Stop();
						a_user(l_dialog);
						return;
					}
				}
			};
			l_timer.Start();
			return l_timer;
		}

		[Fact]
		public void optionMasterSelectListsTheGroupsMonthsAndShowsTheSeriesPicked()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPOptionMaster");
			try
			{
				ViewSPOptionMaster l_view = Assert.IsType<ViewSPOptionMaster>(l_form.view);
				l_form.Show();
				Timer l_user = answerDialog(typeof(ViewSPSelectProduct), delegate (UIForm a_dialog)
				{
					TreeView l_tree = (TreeView)a_dialog.view.Controls.Find("tree", true)[0];
					TreeNode l_exchange = l_tree.Nodes.Cast<TreeNode>().Single(n => ((ProductTreeNode)n).exchange == "HKEX");
					l_tree.SelectedNode = l_exchange.Nodes["TCH"].Nodes["2701"];
					((Button)a_dialog.view.Controls.Find("btnOK", true)[0]).PerformClick();
				});
				((Button)l_view.Controls.Find("btnSelect", true)[0]).PerformClick();
				l_user.Dispose();
				ComboBox l_month = (ComboBox)l_view.Controls.Find("txtMonth", true)[0];
				Assert.Equal("2701", l_month.Text);
				Assert.Equal(2, l_view.grid.Rows.Count);
				Assert.Equal("HKEX:TCH380M7", ((OptionCalnoDorer)l_view.grid.Rows[1].DataObject).putProductId);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void tradeJournalListsTheTradeOfAnOrderExecutedToday()
		{
			UIFunctionForm l_entry = TestSession.mainForm().getFunctionForm("SP.OrderInput");
			try
			{
				ViewSPOrderInput l_input = (ViewSPOrderInput)l_entry.view;
				l_entry.Show();
				// bought at the ask the back end quotes now, which the engine fills, wherever the price has gone
				decimal l_ask = obmeno.info.MTSClientInfo.getPriceFeedData("HKEX", "TCH370A7").ask;
				l_input.setValue(null, "HKEX", "TCH370A7", "C0002", null, l_ask, 300m, null, null, null, System.DateTime.MinValue);
				((Button)l_input.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_entry.Dispose();
			}
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPTradeJournal");
			try
			{
				l_form.Show();
				ViewSPTrade l_trades = (ViewSPTrade)l_form.view.Controls.Find("viewTrade", true)[0];
				DataRow l_trade = l_trades.tableTrades.Select("product_code = 'TCH370A7' and client_acc_id = 'C0002'").Single();
				Assert.Equal(300m, l_trade["buy_qty"]);
				Assert.Equal(0m, l_trade["sell_qty"]);
				Assert.Equal("Tencent 370 Jan27 C", l_trade["product_name"]);
				Assert.Empty(l_trades.tableTrades.Select("trade_id = 'T000001'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		/// <summary>Types a_code in the box and leaves it, as a user does with Tab.</summary>
		private static void typeAndLeave(Control a_box, string a_code)
		{
			a_box.Text = a_code;
			typeof(Control).GetMethod("OnValidated", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(a_box, new object[] { System.EventArgs.Empty });
		}

		/// <summary>Pumps the window messages until a_done, at most five seconds.</summary>
		private static void waitFor(System.Func<bool> a_done)
		{
			for (int i = 0; i < 100 && !a_done(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}

		[Fact]
		public void priceIndicationShowsTheQuotesOfTwoProductsAndTheirDifference()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.PriceIndication");
			try
			{
				l_form.Show();
				typeAndLeave(l_form.view.Controls.Find("txtProduct1", true)[0], "TCH380A7");
				typeAndLeave(l_form.view.Controls.Find("txtProduct2", true)[0], "TCH370A7");
				Control l_diff = l_form.view.Controls.Find("lblDiff", true)[0];
				waitFor(() => !l_diff.Text.Contains("-  /") && !l_diff.Text.EndsWith("- / -"));
				string[] l_a = l_form.view.Controls.Find("lblA", true)[0].Text.Substring(2).Split('/');
				string[] l_b = l_form.view.Controls.Find("lblB", true)[0].Text.Substring(2).Split('/');
				decimal l_bidA = decimal.Parse(l_a[0]), l_askA = decimal.Parse(l_a[1]), l_bidB = decimal.Parse(l_b[0]), l_askB = decimal.Parse(l_b[1]);
				Assert.True(l_bidA > 0 && l_bidB > 0);
				Assert.Equal("A-B " + (l_bidA - l_askB) + " / " + (l_askA - l_bidB), l_diff.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		/// <summary>The long depth lists every level of the product's bid and ask as the quote server sends them.</summary>
		[Fact]
		public void longPriceDepthListsTheLevelsOfItsProduct()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.PriceDepthLong");
			try
			{
				l_form.Show();
				ViewSPPriceDepthLong l_view = Assert.IsType<ViewSPPriceDepthLong>(l_form.view);
				l_view.setProductId("HKEX:00700");
				Assert.Contains("00700", l_form.Text);
				Dapfor.Net.Ui.Grid l_grid = (Dapfor.Net.Ui.Grid)l_view.Controls.Find("grid", true)[0];
				waitFor(() => l_grid.Rows.Count == 5);
				Assert.Equal(5, l_grid.Rows.Count);
				decimal l_bid1 = decimal.Parse(l_grid.Rows[0]["bid_price"].Text), l_bid2 = decimal.Parse(l_grid.Rows[1]["bid_price"].Text);
				decimal l_ask1 = decimal.Parse(l_grid.Rows[0]["ask_price"].Text), l_ask2 = decimal.Parse(l_grid.Rows[1]["ask_price"].Text);
				Assert.True(l_bid1 < l_ask1 && l_bid2 < l_bid1 && l_ask2 > l_ask1);
				Assert.NotEqual("", l_grid.Rows[4]["ask_qty"].Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		/// <summary>The ladder: a product typed centres a price ladder on its quotes; Bid joins the best bid for the account, Pull All cancels.</summary>
		[Fact]
		public void ladderTradeBidsAtTheBestBidAndPullsTheOrder()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("SP.OrderInputLadderTrade");
			try
			{
				l_form.Show();
				Control l_view = l_form.view;
				l_view.Controls.Find("cmbCacc", true)[0].Text = "C0002";
				// the buys that other tests left outstanding hold C0002's cash, and a bid beyond it is refused
				TestSession.cancelOutstanding("client_acc_id = 'C0002' and bs_flag = 'B'");
				// the quote walks a cent a second and the engine fills a bid at the data's ask (8.40): the quote starts again from the data's 8.30
				System.Collections.IDictionary l_quotes = (System.Collections.IDictionary)typeof(obmeno.server.PriceQuoteServer).GetField("s_quotes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
				lock (l_quotes)
				{
					object l_quote = l_quotes["HKEX:TCH380A7"];
					l_quote.GetType().GetField("nominal").SetValue(l_quote, 8.30m);
				}
				typeAndLeave(l_view.Controls.Find("txtProduct", true)[0], "TCH380A7");
				DataTable l_ladder = (DataTable)((Dapfor.Net.Ui.Grid)l_view.Controls.Find("gridMarketDepth", true)[0]).DataSource;
				waitFor(() => l_ladder.Select("bid_qty > 0").Length > 0);
				Assert.Equal(21, l_ladder.Rows.Count);
				Assert.Equal(0.01m, (decimal)l_ladder.Rows[0]["price"] - (decimal)l_ladder.Rows[1]["price"]);
				((Button)l_view.Controls.Find("btnBid", true)[0]).PerformClick();
				ITradingEngine l_engine = (ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
				DataRow l_order = l_engine.getCaccOutstandOrders("C0002").Select("product_code = 'TCH380A7'").Single();
				Assert.Equal("B", l_order["bs_flag"]);
				Assert.Equal(100m, l_order["qty"]);
				Assert.Equal(100m, l_ladder.Select("price = " + l_order["price"]).Single()["buy_os"]);
				((Button)l_view.Controls.Find("btPullAll", true)[0]).PerformClick();
				Assert.Empty(l_engine.getCaccOutstandOrders("C0002").Select("product_code = 'TCH380A7'"));
				Assert.Empty(l_ladder.Select("buy_os > 0"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
