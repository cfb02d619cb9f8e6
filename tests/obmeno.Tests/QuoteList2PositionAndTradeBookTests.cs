using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Quote list 2, the position screen and the trade book and journal at work: opened from the function list as a user does.</summary>
	public class QuoteList2PositionAndTradeBookTests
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

		/// <summary>A product movement of the account shown on the position screen, announced by the back end, moves its holding on the portfolio page.</summary>
		[Fact]
		public void positionPortfolioFollowsAMoveOfTheAccount()
		{
			UIFunctionForm l_form = open("MTS.CaccPosition");
			DataRow l_held = obmeno.server.ServerData.getTable("positions").Select("client_acc_id = 'C0003' and product_id = 'NYSE:IBM'")[0];
			decimal l_before = Convert.ToDecimal(l_held["qty"]);
			try
			{
				Control l_client = l_form.view.Controls.Find("txtCacc", true)[0];
				l_client.Focus();
				l_client.Text = "C0003";
				Assert.True(l_form.ValidateChildren());
				object l_page = typeof(obmeno.ui.ViewClientPositionBase).GetField("viewPortfolio", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_form.view);
				UIGrid l_grid = (UIGrid)l_page.GetType().GetField("gridPortfolio", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_page);
				Func<decimal> l_shown = () => ((DataTable)l_grid.DataSource).Select("product_id = 'NYSE:IBM'").Sum(r => Convert.ToDecimal(r["qty"]));
				Assert.Equal(l_before, l_shown());

				// 10 shares deposited, as the back end files and announces a stock movement
				l_held["qty"] = l_before + 10;
				DataTable l_move = new DataTable();
				l_move.Columns.Add("client_acc_id");
				l_move.Columns.Add("product_id");
				l_move.Rows.Add("C0003", "NYSE:IBM");
				((lib.service.IBroadcastCentre)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.BROADCAST)).sendMsg(new obmeno.streaming.CaccProductMoveMessage(l_move));
				Assert.True(waitFor(() => l_shown() == l_before + 10), "the holding stayed " + l_shown());
			}
			finally
			{
				l_held["qty"] = l_before;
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
