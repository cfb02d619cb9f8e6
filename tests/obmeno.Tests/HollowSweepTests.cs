using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens whose members the first commit left empty, at work: opened from the function list as a user does.</summary>
	public class HollowSweepTests
	{
		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		private static T find<T>(Control a_parent) where T : Control
		{
			foreach (Control l_control in a_parent.Controls)
			{
				T l_found = l_control as T ?? find<T>(l_control);
				if (l_found != null)
				{
					return l_found;
				}
			}
			return null;
		}

		private static bool waitFor(Func<bool> a_done)
		{
			DateTime l_until = DateTime.Now.AddSeconds(8);
			while (!a_done())
			{
				if (DateTime.Now > l_until)
				{
					return false;
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			return true;
		}

		/// <summary>Types a_text into the find box of the lookup dialog once it is open and presses OK.</summary>
		private static Timer answerLookup(string a_text)
		{
			Timer l_timer = new Timer();
			l_timer.Interval = 200;
			l_timer.Tick += delegate
			{
				foreach (Form l_form in Application.OpenForms)
				{
					lib.dal.UILookupDialog l_dialog = l_form as lib.dal.UILookupDialog;
					if (l_dialog != null && l_dialog.Visible)
					{
						l_timer.Stop();
						l_dialog.findText = a_text;
						((Button)l_dialog.Controls["btnOK"]).PerformClick();
						return;
					}
				}
			};
			l_timer.Start();
			return l_timer;
		}

		/// <summary>The product picked in quote list 2 shows its quote and its changes of bid, ask and last against the previous close.</summary>
		[Fact]
		public void quoteList2ShowsThePriceChangesOfThePickedProduct()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteList2");
			try
			{
				obmeno.ui.ViewPriceQuoteList2 l_view = Assert.IsType<obmeno.ui.ViewPriceQuoteList2>(l_form.view);
				TestSession.messages.Clear();
				using (answerLookup("00005"))
				{
					((Button)typeof(obmeno.ui.ViewPriceQuoteList).GetField("btnSearch", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_view)).PerformClick();
				}
				DataTable l_table = (DataTable)l_view.grid.DataSource;
				Assert.True(waitFor(() => l_table.Rows.Count == 1 && l_table.Rows[0]["bid_chg"] != DBNull.Value), "no change arrived");
				DataRow l_row = l_table.Rows[0];
				Assert.Equal(lib.util.Library.toDecimal(l_row["bid"]) - lib.util.Library.toDecimal(l_row["prev_close"]), (decimal)l_row["bid_chg"]);
				Assert.True(TestSession.messages.Count == 0, string.Join("\n", TestSession.messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>A trade of the account shown on the position screen moves its holding on the portfolio page.</summary>
		[Fact]
		public void positionPortfolioFollowsATradeOfTheAccount()
		{
			UIFunctionForm l_form = open("MTS.CaccPosition");
			try
			{
				Control l_client = l_form.view.Controls.Find("txtCacc", true)[0];
				l_client.Focus();
				l_client.Text = "C0002";
				Assert.True(l_form.ValidateChildren());
				object l_page = typeof(obmeno.ui.ViewClientPositionBase).GetField("viewPortfolio", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_form.view);
				UIGrid l_grid = (UIGrid)l_page.GetType().GetField("gridPortfolio", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_page);
				Func<decimal> l_held = () => ((DataTable)l_grid.DataSource).Select("product_id = 'HKEX:00941'").Sum(r => Convert.ToDecimal(r["qty"]));
				decimal l_before = l_held();

				obmeno.order.ITradingEngine l_engine = new lib.proxy.TradingEngineBridgeImpl(lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine));
				obmeno.order.OrderInputInfo l_input = new obmeno.order.OrderInputInfo();
				l_input.client_acc_code = "C0002";
				l_input.exchange_code = "HKEX";
				l_input.product_code = "00941";
				l_input.bs_flag = obmeno.order.BSFlag.Buy;
				l_input.order_type = "L";
				l_input.price = Convert.ToDecimal(obmeno.server.ServerData.getTable("product").Select("product_id = 'HKEX:00941'")[0]["ask"]);
				l_input.qty = 1500;
				l_input.order_validity = "DAY";
				l_engine.placeOrder(l_input);
				Assert.True(waitFor(() => l_held() == l_before + 1500), "the holding stayed " + l_held());
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Theory]
		[InlineData("MTS.TradeBook2")]
		[InlineData("MTS.TradeJournal2")]
		public void tradeBookAndJournalListTheTradesOnOpening(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				DataTable l_trades = find<UIGrid2>(l_form).DataSource as DataTable;
				Assert.NotNull(l_trades);
				Assert.Contains(l_trades.Rows.Cast<DataRow>(), r => r["trade_id"].ToString() == "T000001" && r["client_acc_id"].ToString() == "C0002");
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
