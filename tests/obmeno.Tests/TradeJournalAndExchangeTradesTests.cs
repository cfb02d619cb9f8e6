using System.Data;
using System.Linq;
using System.Reflection;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order book, journal and trade files, opened from the function list of the logged-on session.</summary>
	public class TradeJournalAndExchangeTradesTests
	{
		private static T field<T>(object a_object, System.Type a_type, string a_name)
		{
			return (T)a_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_object);
		}

		[Fact]
		public void tradeJournalShowsTheTradesOfTheStandInOnRefresh()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.TradeJournal");
			try
			{
				ViewTradeJournal l_journal = Assert.IsType<ViewTradeJournal>(l_form.view);
				l_journal.performTask(field<UITaskAction>(l_journal, typeof(ViewTradeJournal), "tbRefresh"));
				UIGrid l_grid = field<ViewTrades>(l_journal, typeof(ViewTradeBook), "viewTrade").grid;
				Assert.True(l_grid.RowCount > 0);
				DataTable l_trades = (DataTable)l_grid.DataSource;
				Assert.Contains(l_trades.Rows.Cast<DataRow>(), r => (string)r["trade_id"] == "T000001" && (string)r["order_no"] == "000002");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void exchangeOrderTradeFindsTheTradesOfTheExchangeAndDay()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ExchangeOrderTrade");
			try
			{
				ViewExchangeOrderTrade l_view = Assert.IsType<ViewExchangeOrderTrade>(l_form.view);
				System.Type l_type = typeof(ViewExchangeOrderTrade);
				field<System.Windows.Forms.ComboBox>(l_view, l_type, "cmbExch").SelectedValue = "HKF";
				field<Janus.Windows.CalendarCombo.CalendarCombo>(l_view, l_type, "txtTradedate").Value = new System.DateTime(2026, 12, 11);
				l_type.GetMethod("btnFind_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_view, new object[] { l_view, System.EventArgs.Empty });
				DataTable l_trades = (DataTable)field<UIGrid>(l_view, l_type, "mco_etdTradeTable").DataSource;
				Assert.Equal(new[] { "100021", "100022" }, l_trades.Rows.Cast<DataRow>().Select(r => (string)r["ord_no"]).OrderBy(n => n).ToArray());
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
