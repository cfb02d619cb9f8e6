using System.Data;
using System.Linq;
using lib.ui.control;
using lib.ui.form;
using obmeno.ui;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order entry and futures and options screens, opened through the main window's function list.</summary>
	public partial class OrderEntryTests
	{
		[Fact]
		public void spTradeJournalOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPTradeJournal");
			try
			{
				Assert.IsType<ViewSPTradeJournal>(l_form.view);
				Assert.Equal("SP Trade Journal", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The global order input with its condition panel, whose lists come from the stand-in's order condition tables.</summary>
		[Fact]
		public void globalOrderInputListsTheConditionsOfTheStandIn()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobal");
			try
			{
				Assert.IsType<ViewOrderInputGlobal>(l_form.view);
				l_form.Show();
				UILookupField l_cond = (UILookupField)l_form.view.Controls.Find("txtCond", true)[0];
				l_cond.selectValue("IOC");
				Assert.Equal("IOC", l_cond.SelectedValue);
				DataTable l_list = (DataTable)l_cond.DataSource;
				Assert.Contains(l_list.Rows.Cast<DataRow>(), r => (string)r["text"] == "IOC Immediate or cancel");
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The user's order input shortcuts: listed from the stand-in, a change saved goes back to it.</summary>
		[Fact]
		public void orderInputShortcutChangeIsSavedToTheStandIn()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputShortcut");
			try
			{
				ViewOrderInputShortcut l_view = Assert.IsType<ViewOrderInputShortcut>(l_form.view);
				DataRow l_row = l_view.tableData.Select("shortcut_key_code = 'F9'").Single();
				Assert.Equal("00005", l_row["product_code"]);
				l_row["qty"] = 800m;
				l_view.performTask(l_view.tbSave);
				DataRow l_saved = obmeno.info.MTSClientInfo.tableOrderInputShortcut.Select("shortcut_key_code = 'F9'").Single();
				Assert.Equal(800m, l_saved["qty"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The VELTEVEL order input places an order the stand-in's engine keeps.</summary>
		[Fact]
		public void veltevelOrderInputPlacesAnOrder()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL");
			try
			{
				ViewOrderInputVELTEVEL l_view = Assert.IsType<ViewOrderInputVELTEVEL>(l_form.view);
				l_form.Show();
				l_view.setValue("B", "VELTEVEL", "1101", "C0001", "L", 36.5m, 300m, null, null, null, System.DateTime.MinValue);
				((System.Windows.Forms.Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataTable l_orders = ((obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine)).getCaccOrders("C0001");
			Assert.Single(l_orders.Select("product_code = '1101' and bs_flag = 'B' and qty = 300 and price = 36.5"));
		}

		/// <summary>The VELTEVEL order input with a condition panel sends a buy from its buy button.</summary>
		[Fact]
		public void veltevelConditionOrderInputBuysFromItsButton()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL5");
			try
			{
				ViewOrderInputVELTEVEL5 l_view = Assert.IsType<ViewOrderInputVELTEVEL5>(l_form.view);
				l_form.Show();
				l_view.setValue("B", "VELTEVEL", "1101", "C0002", "L", 36.45m, 500m, null, null, null, System.DateTime.MinValue);
				((System.Windows.Forms.Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataTable l_orders = ((obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine)).getCaccOrders("C0002");
			Assert.Single(l_orders.Select("product_code = '1101' and bs_flag = 'B' and qty = 500 and price = 36.45"));
		}

		/// <summary>The global order input 4 (exchange locked apart from the product) takes a client of the stand-in.</summary>
		[Fact]
		public void globalOrderInput4TakesAClientOfTheStandIn()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobal4");
			try
			{
				ViewOrderInputGlobal4 l_view = Assert.IsType<ViewOrderInputGlobal4>(l_form.view);
				l_form.Show();
				Assert.True(l_view.Controls.Find("cbLockExchange", true)[0].Visible);
				l_view.setValue("B", "VELTEVEL", "1101", "C0003", "L", 36.4m, 700m, null, null, null, System.DateTime.MinValue);
				obmeno.control.TextBoxClient l_cacc = (obmeno.control.TextBoxClient)l_view.Controls.Find("txtCacc", true)[0];
				Assert.Equal("Li Mei", l_cacc.clientInfo["name"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
