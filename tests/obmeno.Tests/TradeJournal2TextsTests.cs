using System.Data;
using System.Linq;
using Dapfor.Net.Ui;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Trade Journal 2 (ViewTrades2 over the Dapfor grid) as a user reads it: its headers and a trade bought while it is open.</summary>
	public class TradeJournal2TextsTests
	{
		/// <summary>Trade Journal 2 opened: each column laid out from the trades is headed by its field's text, not the field.</summary>
		[Fact]
		public void tradeJournal2HeadsItsColumnsByTheirTexts()
		{
			UIFunctionForm l_form = CashDeskFundAndBondTests.open("MTS.TradeJournal2");
			try
			{
				Header l_header = l_form.view.Controls.OfType<ViewTrades2>().Single().grid.Headers[0];
				Assert.DoesNotContain(l_header.Columns, c => c.Name == c.Id);
				Assert.Equal("Trade ID", l_header["trade_id"].Name);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Trade Journal 2 open, a sell of C0001 00005 400 at the bid sent from Order Input (a sell: a buy spends cash that other tests' buys need): its row's amount shows as the loaded trade's does.</summary>
		[Fact]
		public void aTradeMadeWhileTheJournalIsOpenShowsItsAmountAsTheLoadedOnes()
		{
			UIFunctionForm l_journal = CashDeskFundAndBondTests.open("MTS.TradeJournal2");
			UIFunctionForm l_input = CashDeskFundAndBondTests.open("MTS.OrderInput");
			try
			{
				ViewTrades2 l_view = l_journal.view.Controls.OfType<ViewTrades2>().Single();
				int l_count = l_view.dataTable.Rows.Count;
				((ViewOrderInput)l_input.view).setValue("S", "HKEX", "00005", "C0001", "L", 62.45m, 400m, null, null, null, System.DateTime.MinValue);
				CashDeskFundAndBondTests.click(l_input, "btnSave");
				for (System.DateTime l_until = System.DateTime.Now.AddSeconds(10); l_view.dataTable.Rows.Count == l_count && System.DateTime.Now < l_until; System.Threading.Thread.Sleep(50))
				{
					System.Windows.Forms.Application.DoEvents();
				}
				DataRow l_pushed = l_view.dataTable.Rows[l_count];
				string l_loaded = l_view.grid.Rows.Single(r => UIGrid2.getDataRow(r)["trade_id"].Equals("T000001"))["amount"].Text;
				string l_new = l_view.grid.Rows.Single(r => UIGrid2.getDataRow(r) == l_pushed)["amount"].Text;
				Assert.Equal("S", l_pushed["bs_flag"]);
				Assert.Equal(l_loaded.Length - l_loaded.IndexOf('.'), l_new.Length - l_new.IndexOf('.'));
			}
			finally
			{
				l_input.Dispose();
				l_journal.Dispose();
			}
		}
	}
}
