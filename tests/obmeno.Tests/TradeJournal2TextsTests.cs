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
			UIFunctionForm l_form = CashFundHollowTests.open("MTS.TradeJournal2");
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

	}
}
