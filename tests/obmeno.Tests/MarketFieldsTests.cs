using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using lib.ui.form;
using lib.util;
using obmeno.common.DapforBusinessData;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Market data fields that the quote screens read, each screen opened from the menu with a product typed in.</summary>
	public class MarketFieldsTests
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

		/// <summary>Price Quote Detail (BSMART): the bid and ask sizes of the depth show each level's volume, in lots of the product, and its orders, "volume(orders)".</summary>
		[Fact]
		public void bsmartDetailShowsTheSizesOfTheDepth()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteDetailBSMART");
			try
			{
				Control l_box = (Control)FrameworkFaultsTests.field(l_form.view, "txtProductCode");
				l_box.Text = "00700";
				FrameworkFaultsTests.pressKey(l_box, Keys.Enter);
				decimal l_lot = Library.toDecimal(obmeno.server.ServerData.getTable("product").Select("product_id = 'VELTEVEL:00700'")[0]["lot_size"]);
				foreach (string l_table in new string[] { "tablePDBid", "tablePDAsk" })
				{
					DataTable l_depth = (DataTable)FrameworkFaultsTests.field(l_form.view, l_table);
					Assert.True(waitFor(() => l_depth.Rows.Count > 0), "no depth arrived");
					string[] l_size = l_depth.Rows[0]["info"].ToString().TrimEnd(')', ' ').Split('(');
					Assert.True(Library.toDecimal(l_size[0]) > 0 && Library.toDecimal(l_size[0]) % l_lot == 0, l_table + " size " + l_depth.Rows[0]["info"]);
					Assert.True(Library.toInt(l_size[1]) > 0, l_table + " orders " + l_depth.Rows[0]["info"]);
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Price Quote List (Solace): the Volume column shows the product's day volume, the sum of its trades of the day.</summary>
		[Fact]
		public void solaceListShowsTheDayVolume()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.PriceQuoteList3");
			try
			{
				Control l_box = l_form.view.Controls.Find("txtStock", true)[0];
				l_box.Text = "700";
				FrameworkFaultsTests.pressKey(l_box, Keys.Return);
				lib.ui.control.UIGrid2 l_grid = (lib.ui.control.UIGrid2)l_form.view.Controls.Find("grid", true)[0];
				DataTable l_ticks = obmeno.server.ServerData.getTable("price_ticks");
				Func<decimal> l_dayVolume = () => { lock (l_ticks) { return l_ticks.Select("product_id = 'HKEX:00700'").Sum(r => Library.toDecimal(r["volume"])); } };
				Assert.True(waitFor(() => l_grid.Rows.Count == 1 && l_dayVolume() > 0 && Library.toDecimal(((Feeder)l_grid.Rows[0].DataObject).Volume) == l_dayVolume()), "Volume " + (l_grid.Rows.Count == 1 ? ((Feeder)l_grid.Rows[0].DataObject).Volume : "no row") + ", day volume " + l_dayVolume());
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
