using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The price screens, opened through the main window's function list.</summary>
	public class QuoteDetailVcmAndQuoteListTests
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

		private static UIFunctionForm open(string a_function)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			l_form.Show();
			Application.DoEvents();
			return l_form;
		}

		/// <summary>Quote detail 7 opens with its four depth grids; its fit menu narrows their columns.</summary>
		[Fact]
		public void quoteDetail7FitsItsDepthGridsToSmall()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteDetailVELTEVEL7");
			try
			{
				Assert.IsType<ViewPriceQuoteDetailVELTEVEL7>(l_form.view);
				UIGrid l_grid = (UIGrid)field(l_form.view, "gridODAsk");
				Assert.Equal(4, l_grid.RootTable.Columns.Count);
				ContextMenu l_menu = l_grid.ContextMenu;
				l_menu.MenuItems[0].PerformClick();
				Assert.Equal(40, l_grid.RootTable.Columns[0].Width);
				l_menu.MenuItems[1].PerformClick();
				Assert.Equal(64, l_grid.RootTable.Columns[3].Width);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>
		/// The VCM monitor (a panel no function opens, hosted here in a window) connects to the VCM
		/// broadcast server of the settings and passes on the triggers its filter takes; the rows given
		/// to it show under their field names.
		/// </summary>
		[Fact]
		public void vcmMonitorPassesOnTheTriggersOfItsServer()
		{
			TestSession.mainForm();
			Form l_host = new Form();
			ViewVcm l_view = new ViewVcm();
			l_view.Dock = DockStyle.Fill;
			l_host.Controls.Add(l_view);
			l_host.Show();
			try
			{
				int l_received = 0;
				// the stand-in's own triggers (those of its moving prices, stamped now) are left aside
				l_view.VcmReceived += delegate (object sender, ViewVcm.VcmEventArgs e)
				{
					if (e.vcm.getValue("QUOTE_TIME") == null || e.vcm.getValue("QUOTE_TIME").Equals(1700000000000L))
					{
						Interlocked.Increment(ref l_received);
					}
				};
				l_view.initializeUI();
				l_view.setFilter(null);
				Thread.Sleep(300);
				lib.service.IBroadcastCentre l_centre = (lib.service.IBroadcastCentre)lib.service.ObjectRepository.getServerService(lib.info.ServiceNames.BROADCAST);
				l_centre.sendMsg(new lib.streaming.BroadcastMessage("NEWS", "PRODUCT_CODE=00005"));
				l_centre.sendMsg(new lib.streaming.BroadcastMessage("VCM", "PRODUCT_CODE=00700,VCM_UPPER_PRICE=402.2,VCM_REFERENCE_PRICE=365.6,VCM_LOWER_PRICE=329.0,QUOTE_TIME=1700000000000"));
				DateTime l_until = DateTime.Now.AddSeconds(8);
				while (l_received == 0 && DateTime.Now < l_until)
				{
					Application.DoEvents();
					Thread.Sleep(50);
				}
				Thread.Sleep(300);
				Assert.Equal(1, l_received);

				System.Data.DataTable l_rows = new System.Data.DataTable();
				l_rows.Columns.Add("PRODUCT_CODE");
				l_rows.Columns.Add("VCM_UPPER_PRICE", typeof(decimal));
				l_rows.Rows.Add("00700", 402.2m);
				l_view.dataTable = l_rows;
				Application.DoEvents();
				Assert.Equal(1, l_view.grid.RowCount);
				Assert.Equal("PRODUCT_CODE", l_view.grid.RootTable.Columns[0].Key);
				Assert.Equal(402.2m, l_view.dataTable.Rows[0]["VCM_UPPER_PRICE"]);
				Assert.False(l_view.grid.RootTable.Columns["FROM_ROW"].Visible);
			}
			finally
			{
				l_host.Dispose();
			}
		}

		/// <summary>Quote list 2 opens with the change, stock type and name columns its row format reads, in its table and its grid.</summary>
		[Fact]
		public void quoteList2HoldsTheColumnsItFormats()
		{
			UIFunctionForm l_form = open("MTS.PriceQuoteList2");
			try
			{
				ViewPriceQuoteList2 l_view = Assert.IsType<ViewPriceQuoteList2>(l_form.view);
				System.Data.DataTable l_table = (System.Data.DataTable)l_view.grid.DataSource;
				foreach (string l_name in new string[] { "bid_chg", "ask_chg", "last_chg", "stock_type", "stock_cname" })
				{
					Assert.True(l_table.Columns.Contains(l_name), l_name);
					Assert.NotNull(l_view.grid.RootTable.Columns[l_name]);
				}
				Assert.True(l_table.Columns.Contains("bid"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
