using System;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.dal;
using lib.ui.form;
using lib.util;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The price screens at work: the products a user picks show the quotes of the stand-in's price server, and its changes.</summary>
	public class QuoteListsAndPanelsTests
	{
		private static object field(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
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
				Thread.Sleep(50);
			}
			return true;
		}

		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>Types a_text into the find box of the lookup dialog once it is open and presses OK.</summary>
		private static System.Windows.Forms.Timer answerLookup(string a_text)
		{
			System.Windows.Forms.Timer l_timer = new System.Windows.Forms.Timer();
			l_timer.Interval = 200;
			l_timer.Tick += delegate
			{
				foreach (Form l_form in Application.OpenForms)
				{
					UILookupDialog l_dialog = l_form as UILookupDialog;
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

		/// <summary>The product picked in the lookup of the Select button joins the list and shows its price.</summary>
		[Theory]
		[InlineData("MTS.PriceQuoteList")]
		[InlineData("MTS.PriceQuoteListMon")]
		[InlineData("MTS.PriceQuoteList3")]
		public void quoteListAddsTheProductPickedInItsLookup(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				l_form.view.GetType().GetMethod("setExchange").Invoke(l_form.view, new object[] { "HKEX" });
				using (answerLookup("00700"))
				{
					((Button)field(l_form.view, "btnSearch")).PerformClick();
				}
				if (l_form.view is ViewPriceQuoteList)
				{
					DataRow[] l_rows = ((DataTable)field(l_form.view, "tablePQ")).Select("product_id = 'HKEX:00700'");
					Assert.Single(l_rows);
					Assert.True(waitFor(() => Library.toDecimal(l_rows[0]["nominal"]) > 0), "no quote arrived");
				}
				else
				{
					obmeno.common.DapforBusinessData.Feeder l_feeder = (obmeno.common.DapforBusinessData.Feeder)((System.Collections.IDictionary)field(l_form.view, "instrumentHashtable"))["HKEX:00700"];
					Assert.NotNull(l_feeder);
					Assert.True(waitFor(() => l_feeder.Nominal > 0), "no quote arrived");
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The quote grid shows the products of its saved settings with their price depth.</summary>
		[Fact]
		public void quoteGridShowsTheProductsOfItsSavedSettings()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteGrid");
			try
			{
				ViewPriceQuoteGrid l_view = Assert.IsType<ViewPriceQuoteGrid>(l_form.view);
				string l_setting = l_view.getMiscSettings();
				l_view.setMiscSettings(System.Text.RegularExpressions.Regex.Replace(l_setting, "<product ?/>|<product></product>", "<product>HKEX:00005,HKEX:00700</product>"));
				DataTable l_table = (DataTable)field(l_view, "tablePQ");
				Assert.Equal(2, l_table.Rows.Count);
				DataRow l_row = l_table.Select("product_id = 'HKEX:00700'")[0];
				Assert.True(waitFor(() => !Library.isEmpty(l_row["PD_bid_1"])), "no quote arrived");
				Assert.Equal("Tencent", l_row["name"]);
				Assert.Equal(0.2m, Library.toDecimal(l_row["ask"]) - Library.toDecimal(l_row["bid"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The quote panels of the order input and the BSMART detail show the product's quote and follow its trades.</summary>
		[Theory]
		[InlineData("MTS.OrderInputVELTEVEL7PriceQuote")]
		[InlineData("MTS.PriceQuoteDetailBSMART")]
		public void quotePanelFollowsTheTradesOfTheProduct(string a_function)
		{
			UIFunctionForm l_form = open(a_function);
			try
			{
				((IViewPriceQuoteDetail)l_form.view).setProduct("HKEX", "00700");
				DataTable l_summary = (DataTable)field(l_form.view, "tableSummary");
				Assert.True(waitFor(() => Library.toDecimal(l_summary.Rows[0]["nominal"]) > 0), "no quote arrived");
				Assert.Equal(365.40m, Library.toDecimal(l_summary.Rows[0]["prev_close"]));
				Assert.Equal(Library.toDecimal(l_summary.Rows[0]["nominal"]), Library.toDecimal(l_summary.Rows[0]["ask"]));
				Assert.NotEqual(0, ((DataTable)field(l_form.view, "tablePDBid")).Rows.Count);
				decimal l_volume = Library.toDecimal(l_summary.Rows[0]["day_volume"]);
				Assert.True(waitFor(() => Library.toDecimal(l_summary.Rows[0]["day_volume"]) > l_volume), "no trade followed");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Types a_code of a_exchange into the list's product box and presses Return there.</summary>
		private static void enterProduct(object a_view, string a_exchange, string a_code)
		{
			a_view.GetType().GetMethod("setExchange").Invoke(a_view, new object[] { a_exchange });
			Control l_box = (Control)field(a_view, "txtStock");
			l_box.Text = a_code;
			typeof(ViewPriceQuoteList).GetMethod("txtStock_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(a_view, new object[] { l_box, new KeyEventArgs(Keys.Return) });
		}

		/// <summary>A quote request of the list goes to the back end for an HKF product; for another exchange the list says it cannot be sent.</summary>
		[Fact]
		public void quoteRequestOfTheListGoesToTheBackEndForHKFProducts()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteList");
			try
			{
				ViewPriceQuoteList l_view = Assert.IsType<ViewPriceQuoteList>(l_form.view);
				enterProduct(l_view, "HKF", "MHIF7");
				enterProduct(l_view, "HKEX", "700");
				DataTable l_table = (DataTable)field(l_view, "tablePQ");
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)field(l_view, "grid");
				MenuItem l_request = (MenuItem)field(l_view, "menuQuoteRequest");
				DataTable l_requests = obmeno.server.ServerData.getTable("quote_requests");
				int l_before = l_requests.Rows.Count;
				int l_messages = TestSession.messages.Count;

				l_grid.Row = l_table.Rows.IndexOf(l_table.Select("product_id = 'HKF:MHIF7'")[0]);
				l_request.PerformClick();
				Assert.Equal(l_before + 1, l_requests.Rows.Count);
				Assert.Equal("HKF:MHIF7", l_requests.Rows[l_before][1]);

				l_grid.Row = l_table.Rows.IndexOf(l_table.Select("product_id = 'HKEX:00700'")[0]);
				l_request.PerformClick();
				Assert.Equal(l_before + 1, l_requests.Rows.Count);
				Assert.True(waitFor(() => TestSession.messages.Count > l_messages + 1), "no message");
				Assert.Contains(TestSession.messages.GetRange(l_messages, TestSession.messages.Count - l_messages), l => l.Contains("Quote requests can be sent for HKF products only."));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The detail's reverse order menu lists the ticker oldest trade first, as the price server sent it again.</summary>
		[Fact]
		public void reverseOrderMenuListsTheTickerOldestFirst()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteDetailVELTEVEL");
			try
			{
				ViewPriceQuoteDetail l_view = Assert.IsAssignableFrom<ViewPriceQuoteDetail>(l_form.view);
				l_view.setProduct("HKEX", "00700");
				DataTable l_ticker = (DataTable)field(l_view, "tableTT");
				Assert.True(waitFor(() => l_ticker.Rows.Count >= 2 && string.CompareOrdinal((string)l_ticker.Rows[0]["time"], (string)l_ticker.Rows[l_ticker.Rows.Count - 1]["time"]) > 0), "no ticker, newest first");

				((MenuItem)field(l_view, "menuShowReverseOrder")).PerformClick();
				Assert.True(waitFor(() => string.CompareOrdinal((string)l_ticker.Rows[0]["time"], (string)l_ticker.Rows[l_ticker.Rows.Count - 1]["time"]) < 0), "the ticker is not oldest first");
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
