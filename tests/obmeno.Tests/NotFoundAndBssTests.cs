using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>A trade sent from BSS Trades, and codes that name nothing, as a user meets them.</summary>
	public class NotFoundAndBssTests
	{
		/// <summary>Types a_text into the box a_name of a_view and leaves it with Tab.</summary>
		internal static void type(Control a_view, string a_name, string a_text)
		{
			Control l_box = a_view.Controls.Find(a_name, true)[0];
			l_box.Focus();
			l_box.Text = a_text;
			FrameworkFaultsTests.pressKey(l_box, Keys.Tab);
		}

		/// <summary>A trade sent from BSS Trades is listed under Retrieve Non-automatched, our broker buying from the counter broker typed.</summary>
		[Fact]
		public void aTradeSentFromBssTradesIsListedUnderRetrieve()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BSSTrades");
			try
			{
				type(l_form.view, "txtCacc", "C0002");
				type(l_form.view, "txtProduct", "08001");
				type(l_form.view, "txtPrice", "0.35");
				type(l_form.view, "txtQty", "20000");
				type(l_form.view, "txtBroker", "3021");
				((Button)l_form.view.Controls.Find("btnSave", true)[0]).PerformClick();
				((Button)l_form.view.Controls.Find("btnRetrieveManual", true)[0]).PerformClick();
				DataTable l_trades = (DataTable)((lib.ui.control.UIGrid)l_form.view.Controls.Find("gridTrades", true)[0]).DataSource;
				DataRow l_trade = Assert.Single(l_trades.Select("scty_code = '08001' and sell_broker_num = '3021'"));
				Assert.Equal("20000", l_trade["trade_qty"]);
				Assert.Equal("0012", l_trade["buy_broker_num"]);
				Assert.Equal("M", l_trade["trade_type"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Enquiry tells an order number that names no order as not found.</summary>
		[Fact]
		public void orderEnquiryTellsAnUnknownOrderIsNotFound()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderEnquiry");
			try
			{
				int l_messages = TestSession.messages.Count;
				type(l_form.view, "txtOrderNo", "999999");
				Assert.Contains("999999 is not found.", FrameworkFaultsTests.newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Quote List tells a code that names no product of the exchange as not found.</summary>
		[Fact]
		public void priceQuoteListTellsAnUnknownCodeIsNotFound()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList");
			try
			{
				int l_messages = TestSession.messages.Count;
				Control l_box = l_form.view.Controls.Find("txtStock", true)[0];
				l_box.Text = "99999";
				FrameworkFaultsTests.pressKey(l_box, Keys.Enter);
				Assert.Contains("HKEX:99999 is not found.", FrameworkFaultsTests.newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
