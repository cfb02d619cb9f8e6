using System;
using System.Linq;
using System.Windows.Forms;
using lib.proxy;
using lib.service;
using lib.ui.form;
using obmeno.common.DapforBusinessData;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Faults of the price and trade screens, each worked from the menu as a user works it.</summary>
	public class PriceFaultsTests
	{
		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>Pumps the window messages until a_done, at most ten seconds.</summary>
		private static bool waitFor(Func<bool> a_done)
		{
			for (DateTime l_until = DateTime.Now.AddSeconds(10); !a_done() && DateTime.Now < l_until; System.Threading.Thread.Sleep(50))
			{
				Application.DoEvents();
			}
			return a_done();
		}

		/// <summary>A trade made after Trade Book 2 / Trade Journal 2 opened (another user's order that executes) joins its list.</summary>
		[Theory]
		[InlineData("MTS.TradeBook2")]
		[InlineData("MTS.TradeJournal2")]
		public void tradeBookShowsATradeMadeAfterItOpened(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				System.Data.DataTable l_trades = l_form.view.Controls.OfType<ViewTrades2>().Single().dataTable;
				int l_count = l_trades.Rows.Count;
				// the buys that other tests left outstanding hold C0002's cash
				TestSession.cancelOutstanding("client_acc_id = 'C0002' and bs_flag = 'B'");
				OrderInputInfo l_order = new OrderInputInfo { client_acc_code = "C0002", exchange_code = "HKEX", product_code = "00700", bs_flag = BSFlag.Buy, order_type = "L", price = 368.20m, qty = 100m, order_validity = "DAY" };
				string l_order_id = new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).placeOrder(l_order).order_id;
				Assert.True(waitFor(() => l_trades.Rows.Count == l_count + 1), "the trade did not come in");
				Assert.Equal(l_order_id, l_trades.Rows[l_count]["order_id"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>SP Price Quote List > Add Product: the dialog's button shows the product tree, the product picked stands on it and OK adds it.</summary>
		[Fact]
		public void addProductAddsTheProductPickedInTheTree()
		{
			UIFunctionForm l_form = open("SP.PriceQuoteList");
			try
			{
				ViewSPPriceQuoteList l_view = (ViewSPPriceQuoteList)l_form.view;
				string l_picked = null;
				Timer l_user = SPOptionLadderAndDepthTests.answerDialog(typeof(ViewSPSelectProductInput), delegate (UIForm a_input)
				{
					Button l_show = (Button)a_input.view.Controls.Find("btnShowTree", true)[0];
					Timer l_tree_user = SPOptionLadderAndDepthTests.answerDialog(typeof(ViewSPSelectProduct), delegate (UIForm a_tree)
					{
						TreeView l_tree = (TreeView)a_tree.view.Controls.Find("tree", true)[0];
						l_tree.SelectedNode = l_tree.Nodes.Cast<ProductTreeNode>().Single(n => n.exchange == "HKEX").Nodes.Cast<ProductTreeNode>().Single(n => n.productRow["product_code"].Equals("00005"));
						((Button)a_tree.view.Controls.Find("btnOK", true)[0]).PerformClick();
					});
					l_show.PerformClick();
					l_tree_user.Dispose();
					l_picked = l_show.Text;
					((Button)a_input.view.Controls.Find("btnOK", true)[0]).PerformClick();
				});
				l_view.grid.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text.EndsWith("(Ins)")).PerformClick();
				l_user.Dispose();
				Assert.Equal("HKEX 00005 HSBC Holdings", l_picked);
				Assert.Equal("00005", ((PriceQuoteCalnoDorer)l_view.grid.Rows.Single().DataObject).product_code);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Quote List (Solace) and Price Quote Monitor show bid, ask, their quantities, last and the previous close of the product entered.</summary>
		[Theory]
		[InlineData("MTS.PriceQuoteList3")]
		[InlineData("MTS.PriceQuoteListMon")]
		public void quoteListShowsBidAskLastAndClose(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				Control l_stock = l_form.view.Controls.Find("txtStock", true)[0];
				l_stock.Focus();
				l_stock.Text = "700";
				Message l_key = Message.Create(l_stock.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
				if (l_stock.PreProcessControlMessage(ref l_key) != PreProcessControlState.MessageProcessed)
				{
					typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_stock, new object[] { l_key });
				}
				lib.ui.control.UIGrid2 l_grid = (lib.ui.control.UIGrid2)l_form.view.Controls.Find("grid", true)[0];
				Assert.True(waitFor(() => l_grid.Rows.Count == 1 && ((Feeder)l_grid.Rows[0].DataObject).Last > 0), "no quote arrived");
				Feeder l_feeder = (Feeder)l_grid.Rows[0].DataObject;
				Assert.True(l_feeder.Bid > 0 && l_feeder.Ask > 0 && l_feeder.BidQty > 0 && l_feeder.AskQty > 0);
				Assert.Equal(365.40, l_feeder.Close);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Export Connector with nothing listening: the refusal is told and the status is not "Connected".</summary>
		[Fact]
		public void exportConnectorTellsARefusedConnection()
		{
			int l_shown = TestSession.messages.Count;
			UIFunctionForm l_form = open("MTS.ExPQConnector");
			try
			{
				Assert.True(waitFor(() => TestSession.messages.Count > l_shown), "no refusal told");
				Assert.Contains("refused", TestSession.messages[l_shown]);
				Assert.False(l_form.view.Controls.Find("lblStatus", true)[0].Text.StartsWith("Connected"), "shown as connected");
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
