using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using lib.util;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>SP Price Quote List and SP Portfolio, used the user's way.</summary>
	public class SPQuoteListAndPortfolioTests
	{
		/// <summary>Pumps the window messages until a_done, at most ten seconds.</summary>
		private static void waitFor(Func<bool> a_done)
		{
			for (int i = 0; i < 200 && !a_done(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
		}

		/// <summary>Opens SP Portfolio and SP Order Input and keys the account C0002 into the order input.</summary>
		private static UIFunctionForm[] openPortfolioOfC0002()
		{
			UIFunctionForm l_portfolio = FrameworkFaultsTests.open("MTS.SPPortfolio");
			UIFunctionForm l_input = FrameworkFaultsTests.open("SP.OrderInput");
			((obmeno.control.TextBoxClient)l_input.view.Controls.Find("txtCacc", true)[0]).setClientAccCode("C0002");
			return new UIFunctionForm[] { l_portfolio, l_input };
		}

		private static void buy(UIFunctionForm a_input, decimal a_price)
		{
			((ViewSPOrderInput)a_input.view).setValue(null, "HKF", "HSIF7", "C0002", null, a_price, 1m, null, null, null, DateTime.MinValue);
			((Button)a_input.view.Controls.Find("btnBuy", true)[0]).PerformClick();
		}

		/// <summary>SP Price Quote List > Add Product, an option picked in the tree: its Strike and OPT cells show the strike and the call.</summary>
		[Fact]
		public void priceQuoteListShowsTheStrikeAndCallOfAnOption()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("SP.PriceQuoteList");
			try
			{
				ViewSPPriceQuoteList l_view = (ViewSPPriceQuoteList)l_form.view;
				System.Windows.Forms.Timer l_user = SPOptionLadderAndDepthTests.answerDialog(typeof(ViewSPSelectProductInput), delegate (UIForm a_input)
				{
					System.Windows.Forms.Timer l_tree_user = SPOptionLadderAndDepthTests.answerDialog(typeof(ViewSPSelectProduct), delegate (UIForm a_tree)
					{
						TreeView l_tree = (TreeView)a_tree.view.Controls.Find("tree", true)[0];
						l_tree.SelectedNode = l_tree.Nodes.Cast<ProductTreeNode>().Single(n => n.exchange == "HKF").Nodes.Cast<ProductTreeNode>().Single(n => n.productRow["product_code"].Equals("HSI20000A7"));
						((Button)a_tree.view.Controls.Find("btnOK", true)[0]).PerformClick();
					});
					((Button)a_input.view.Controls.Find("btnShowTree", true)[0]).PerformClick();
					l_tree_user.Dispose();
					((Button)a_input.view.Controls.Find("btnOK", true)[0]).PerformClick();
				});
				l_view.grid.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text.EndsWith("(Ins)")).PerformClick();
				l_user.Dispose();
				Dapfor.Net.Ui.Row l_row = l_view.grid.Rows.Cast<Dapfor.Net.Ui.Row>().Single();
				Assert.Equal("20000", Convert.ToString(l_row["strike_price"].Value));
				Assert.Equal("C", Convert.ToString(l_row["call_put"].Value));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>SP Portfolio shows the account of SP Order Input and follows it: a new order, a fill and the position it makes show without the account set again.</summary>
		[Fact]
		public void portfolioFollowsTheOrdersTradesAndPositionOfTheAccountShown()
		{
			UIFunctionForm[] l_forms = openPortfolioOfC0002();
			try
			{
				ViewSPOrders l_orders = (ViewSPOrders)l_forms[0].view.Controls.Find("viewOSOrder", true)[0];
				ViewSPTrade l_trades = (ViewSPTrade)l_forms[0].view.Controls.Find("viewTrade", true)[0];
				ViewSPPosition l_positions = (ViewSPPosition)l_forms[0].view.Controls.Find("viewPosDetail", true)[0];
				int l_tradeCount = l_trades.tableTrades.Select("product_code = 'HSIF7' and buy_qty = 1").Length;
				decimal l_bought = Library.toDecimal(l_positions.tablePortfolio.Compute("sum(today_buy)", "product_code = 'HSIF7'"));
				buy(l_forms[1], 19003m);
				buy(l_forms[1], 20300m);
				waitFor(() => l_orders.dsOrders.orders.Select("price = 19003").Length == 1 && l_trades.tableTrades.Select("product_code = 'HSIF7' and buy_qty = 1").Length == l_tradeCount + 1);
				Assert.Single(l_orders.dsOrders.orders.Select("price = 19003 and product_code = 'HSIF7'"));
				Assert.Equal(l_tradeCount + 1, l_trades.tableTrades.Select("product_code = 'HSIF7' and buy_qty = 1").Length);
				waitFor(() => Library.toDecimal(l_positions.tablePortfolio.Compute("sum(today_buy)", "product_code = 'HSIF7'")) == l_bought + 1);
				Assert.Equal(l_bought + 1, Library.toDecimal(l_positions.tablePortfolio.Compute("sum(today_buy)", "product_code = 'HSIF7'")));
			}
			finally
			{
				TestSession.cancelOutstanding("client_acc_id = 'C0002' and price = 19003");
				l_forms[1].Dispose();
				l_forms[0].Dispose();
			}
		}

		/// <summary>SP Portfolio > Delete All, with a row already cancelled by Delete before it, cancels the outstanding orders after that row.</summary>
		[Fact]
		public void deleteAllPassesARowAlreadyCancelledAndCancelsTheOutstandingOnes()
		{
			UIFunctionForm[] l_forms = openPortfolioOfC0002();
			try
			{
				ViewSPOrders l_orders = (ViewSPOrders)l_forms[0].view.Controls.Find("viewOSOrder", true)[0];
				buy(l_forms[1], 19001m);
				buy(l_forms[1], 19002m);
				waitFor(() => l_orders.dsOrders.orders.Select("price >= 19001 and price <= 19002").Length == 2);
				l_orders.grid.FocusedRow = l_orders.grid.Rows.Cast<Dapfor.Net.Ui.Row>().Single(r => Library.toDecimal(r["price"].Value) == 19001m);
				int l_count = TestSession.messages.Count;
				((Button)l_forms[0].view.Controls.Find("btnDelete", true)[0]).PerformClick();
				((Button)l_forms[0].view.Controls.Find("btnDeleteAll", true)[0]).PerformClick();
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_count));
				Assert.Empty(obmeno.server.ServerData.getTable("orders").Select("client_acc_id = 'C0002' and price = 19002 and outstand_qty > 0"));
			}
			finally
			{
				TestSession.cancelOutstanding("client_acc_id = 'C0002' and price >= 19001 and price <= 19002");
				l_forms[1].Dispose();
				l_forms[0].Dispose();
			}
		}
	}
}
