using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The price, product and SP screens, used the user's way.</summary>
	public class ProductGroupAndQuoteDepthTests
	{
		/// <summary>Product Groups > Add: the product lookup shows the columns the group takes (no second name column), and the product picked joins the group with its name.</summary>
		[Fact]
		public void productGroupAddLooksUpUnderTheColumnsItTakes()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductGroup");
			string[] l_shown = null;
			System.Windows.Forms.Timer l_user = new System.Windows.Forms.Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				foreach (lib.ui.appform.UIViewLookup l_lookup in Application.OpenForms.OfType<lib.ui.appform.UIViewLookup>().ToArray())
				{
					l_shown = l_lookup.gridLookup.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.DataPropertyName).ToArray();
					DataTable l_products = (DataTable)l_lookup.gridLookup.DataSource;
					l_lookup.gridLookup.Row = l_products.Rows.IndexOf(l_products.Select("product_id = 'HKEX:00005'")[0]);
					l_lookup.DialogResult = DialogResult.OK;
				}
			};
			try
			{
				l_user.Start();
				((Button)FrameworkFaultsTests.field(l_form.view, "btnAdd")).PerformClick();
				DataTable l_members = (DataTable)FrameworkFaultsTests.field(l_form.view, "tableGroupMember");
				Assert.DoesNotContain("product_name", l_shown);
				Assert.Equal("HSBC Holdings", l_members.Select("product_id = 'HKEX:00005'")[0]["name"]);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}
		/// <summary>Price Quote List > Reset Market Depth shows each level's price and its volume with the orders in B1 and A1.</summary>
		[Fact]
		public void priceQuoteListResetMarketDepthShowsEachLevel()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList");
			try
			{
				l_form.view.GetType().GetMethod("setExchange").Invoke(l_form.view, new object[] { "HKEX" });
				NotFoundAndBssTests.type(l_form.view, "txtStock", "700");
				FrameworkFaultsTests.pressKey(l_form.view.Controls.Find("txtStock", true)[0], Keys.Return);
				((MenuItem)FrameworkFaultsTests.field(l_form.view, "menuResetMarketDepthView")).PerformClick();
				DataTable l_table = (DataTable)FrameworkFaultsTests.field(l_form.view, "tablePQ");
				DateTime l_until = DateTime.Now.AddSeconds(15);
				while ((l_table.Rows.Count == 0 || Convert.ToString(l_table.Rows[0]["PD_bidvol_1"]) == "") && DateTime.Now < l_until)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				Assert.Equal(new object[] { "1000 (3)", "800 (2)" }, new object[] { l_table.Rows[0]["PD_bidvol_1"], l_table.Rows[0]["PD_askvol_1"] });
				Assert.NotEqual("", Convert.ToString(l_table.Rows[0]["PD_bid_1"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
