using System;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using lib.util;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Quote figures as the price screens show them, each screen opened from the menu with a product typed in.</summary>
	public class PriceDisplayTests
	{
		/// <summary>Pumps the window messages until a_done, at most ten seconds.</summary>
		private static bool waitFor(Func<bool> a_done)
		{
			for (DateTime l_until = DateTime.Now.AddSeconds(10); !a_done() && DateTime.Now < l_until; Thread.Sleep(50))
			{
				Application.DoEvents();
			}
			return a_done();
		}

		/// <summary>Price Quote List (Solace): Change shows at most three decimals and % Change two and a "%" (it showed the double's noise, 0.350000000000001).</summary>
		[Fact]
		public void solaceListShowsTheChangeRounded()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList3");
			try
			{
				Control l_box = l_form.view.Controls.Find("txtStock", true)[0];
				l_box.Text = "5";
				FrameworkFaultsTests.pressKey(l_box, Keys.Return);
				lib.ui.control.UIGrid2 l_grid = (lib.ui.control.UIGrid2)l_form.view.Controls.Find("grid", true)[0];
				Assert.True(waitFor(() => l_grid.Rows.Count == 1 && l_grid.Rows[0]["Last"].Text != "0" && l_grid.Rows[0]["Last"].Text != l_grid.Rows[0]["Close"].Text), "no move of the price");
				Assert.Matches(new Regex(@"^-?\d+(\.\d{1,3})?$"), l_grid.Rows[0]["Change"].Text);
				Assert.Matches(new Regex(@"^-?\d+(\.\d{1,2})? %$"), l_grid.Rows[0]["ChangePercent"].Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Quote List (Solace) while its price server connection is down: the product entered is refused with the error, and once the connection is back the same product is added (it was kept as added without a row and skipped).</summary>
		[Fact]
		public void solaceListTakesAProductAgainAfterThePriceServerWasNotReady()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList3");
			try
			{
				obmeno.pricefeed.solace.SolaceDistributor l_solace = (obmeno.pricefeed.solace.SolaceDistributor)FrameworkFaultsTests.field(l_form.view, "solace");
				l_solace.disconnect();
				int l_shown = TestSession.messages.Count;
				Control l_box = l_form.view.Controls.Find("txtStock", true)[0];
				l_box.Text = "5";
				FrameworkFaultsTests.pressKey(l_box, Keys.Return);
				Assert.True(waitFor(() => TestSession.messages.Count > l_shown), "no error told");
				Assert.Contains("not ready", TestSession.messages[l_shown]);
				obmeno.info.MTSSystemFeature l_feature = obmeno.info.OBMENOClientInfo.CurrentFeature;
				l_solace.cacheConnect(l_feature.Solace_Host, l_feature.Solace_UserName, l_feature.Solace_VPNName, l_feature.Solace_Password);
				Assert.True(waitFor(() => l_solace.isSolaceReady()), "no connection");
				l_box.Text = "5";
				FrameworkFaultsTests.pressKey(l_box, Keys.Return);
				lib.ui.control.UIGrid2 l_grid = (lib.ui.control.UIGrid2)l_form.view.Controls.Find("grid", true)[0];
				Assert.True(waitFor(() => l_grid.Rows.Count == 1 && ((obmeno.common.DapforBusinessData.Feeder)l_grid.Rows[0].DataObject).Last > 0), "the product was not added");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Quote Detail (BSMART) of a cheap product two spreads above zero (08001 at 0.10): the bid side lists no price of 0 or below and sizes only at the levels above zero.</summary>
		[Fact]
		public void bsmartDetailOfACheapProductBidsAboveZero()
		{
			IDictionary l_quotes = (IDictionary)typeof(obmeno.server.PriceQuoteServer).GetField("s_quotes", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			lock (l_quotes)
			{
				object l_quote = l_quotes["VELTEVEL:08001"];
				l_quote.GetType().GetField("nominal").SetValue(l_quote, 0.10m);
			}
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteDetailBSMART");
			try
			{
				Control l_box = (Control)FrameworkFaultsTests.field(l_form.view, "txtProductCode");
				l_box.Text = "08001";
				FrameworkFaultsTests.pressKey(l_box, Keys.Enter);
				DataTable l_summary = (DataTable)FrameworkFaultsTests.field(l_form.view, "tableSummary");
				DataTable l_depth = (DataTable)FrameworkFaultsTests.field(l_form.view, "tablePDBid");
				Assert.True(waitFor(() => l_depth.Rows.Count == 10 && !Library.isEmpty(l_summary.Rows[0]["bid"])), "no depth arrived");
				decimal l_bid = Library.toDecimal(l_summary.Rows[0]["bid"]);
				int l_sizes = 0;
				foreach (DataRow l_row in l_depth.Rows)
				{
					Assert.True(Library.toDecimal(l_row["price"]) > 0, "bid " + l_bid + ", a level at " + l_row["price"]);
					l_sizes += Library.isEmpty(l_row["info"]) ? 0 : 1;
				}
				Assert.Equal(Math.Min(5, (int)(l_bid / 0.05m)), l_sizes);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
