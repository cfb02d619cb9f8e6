using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens head their columns by their texts, not by their field names.</summary>
	public class FieldNameHeadersTests
	{
		/// <summary>The columns of a_parent's grids (DataGridView and Dapfor) headed by their own field name.</summary>
		private static IEnumerable<string> rawHeaders(Control a_parent)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				if (l_control is DataGridView)
				{
					foreach (DataGridViewColumn l_column in ((DataGridView)l_control).Columns.Cast<DataGridViewColumn>().Where(c => c.HeaderText == c.Name))
					{
						yield return l_column.Name;
					}
				}
				if (l_control is Dapfor.Net.Ui.Grid && ((Dapfor.Net.Ui.Grid)l_control).Headers.Count > 0)
				{
					foreach (Dapfor.Net.Ui.Column l_column in ((Dapfor.Net.Ui.Grid)l_control).Headers[0].Columns.Where(c => c.Name == c.Id))
					{
						yield return l_column.Id;
					}
				}
				foreach (string l_name in rawHeaders(l_control))
				{
					yield return l_name;
				}
			}
		}

		/// <summary>Code Tables, Users, Fund Order Journal, Interface Files, Exchange Order Trades (its filter labelled, after Find), BSS Orders, PNS Order Enquiry, PPS DO Transactions, SP Long Price Depth, AE Group Monitor, Client Account Shortcuts and Client Account Mapping show no field name as a header.</summary>
		[Fact]
		public void screensHeadTheirColumnsByTexts()
		{
			List<string> l_raw = new List<string>();
			foreach (string l_function in new string[] { "MTS.CodeTables", "MTS.User", "MTS.FundOrderJournal", "MTS.InterfaceFile", "MTS.ExchangeOrderTrade", "MTS.BSSOrders",
				"MTS.PNSOrderEnquiry", "MTS.PPSDOTransaction", "SP.PriceDepthLong", "MTS.AEGroupMonitor", "MTS.UserShortcutCacc", "MTS.CaccMappingMIDENO" })
			{
				UIFunctionForm l_form = FrameworkFaultsTests.open(l_function);
				try
				{
					if (l_function == "MTS.ExchangeOrderTrade")
					{
						Assert.Contains("Trade Date", ((Control)FrameworkFaultsTests.field(l_form.view, "pnlFilter")).Controls.Cast<Control>().Select(c => c.Text));
						((Button)FrameworkFaultsTests.field(l_form.view, "btnFind")).PerformClick();
					}
					l_raw.AddRange(rawHeaders(l_form).Select(n => l_function + ": " + n));
				}
				finally
				{
					l_form.Dispose();
				}
			}
			Assert.Empty(l_raw);
		}
	}
}
