using System;
using System.Data;
using System.Linq;
using System.Reflection;
using Dapfor.Net.Ui;
using lib.proxy;
using lib.service;
using lib.ui.control;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order journal 2 screens (on the ViewOrders2 order grid) and the client order journal, opened from the function list of the logged-on session.</summary>
	public class OrderJournal2Tests
	{
		private static T field<T>(object a_object, System.Type a_type, string a_name)
		{
			return (T)a_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_object);
		}

		/// <summary>Opens a_function, refreshes it and returns the order ids its order grid shows.</summary>
		private static string[] shownOrders(string a_function, System.Type a_view_type)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.IsType(a_view_type, l_form.view);
				ViewOrderJournal2 l_journal = (ViewOrderJournal2)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, typeof(ViewOrderJournal2), "tbRefresh"));
				UIGrid2 l_grid = field<ViewOrders2>(l_journal, typeof(ViewOrderBook2), "viewOrder").grid;
				return l_grid.Rows.Select(r => (string)UIGrid2.getDataRow(r)["order_id"]).ToArray();
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderJournal2ShowsTheOrdersOfTheStandInOnRefresh()
		{
			Assert.Contains("O000001", shownOrders("MTS.OrderJournal2", typeof(ViewOrderJournal2)));
		}

		[Fact]
		public void orderPlacedElsewhereComesIntoTheOrderJournal2ByBroadcast()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal2");
			try
			{
				ViewOrderJournal2 l_journal = (ViewOrderJournal2)l_form.view;
				l_journal.performTask(field<UITaskAction>(l_journal, typeof(ViewOrderJournal2), "tbRefresh"));
				UIGrid2 l_grid = field<ViewOrders2>(l_journal, typeof(ViewOrderBook2), "viewOrder").grid;
				ITradingEngine l_engine = new TradingEngineBridgeImpl(ObjectRepository.getServerService(MTSServiceNames.TradingEngine));
				OrderInputInfo l_order = new OrderInputInfo();
				l_order.client_acc_code = "C0001";
				l_order.exchange_code = "HKEX";
				l_order.product_code = "00005";
				l_order.bs_flag = BSFlag.Buy;
				l_order.order_type = "L";
				l_order.price = 60.00m;
				l_order.qty = 800;
				l_order.order_validity = "DAY";
				string l_placed = l_engine.placeOrder(l_order).order_id;
				DateTime l_until = DateTime.Now.AddSeconds(10);
				while (!l_grid.Rows.Any(r => (string)UIGrid2.getDataRow(r)["order_id"] == l_placed) && DateTime.Now < l_until)
				{
					System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(20);
				}
				Assert.Contains(l_placed, l_grid.Rows.Select(r => (string)UIGrid2.getDataRow(r)["order_id"]));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void aeOrderJournal2ShowsTheOrdersOfTheStandInOnRefresh()
		{
			Assert.Contains("O000001", shownOrders("MTS.AEOrderJournal2", typeof(ViewAEOrderJournal2)));
		}

		[Fact]
		public void dealerOrderJournal2ShowsTheOrdersOfTheStandInOnRefresh()
		{
			Assert.Contains("O000001", shownOrders("MTS.DealerOrderJournal2", typeof(ViewDealerOrderJournal2)));
		}
	}
}
