using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The admin, gateway, report and operations screens driven through their menu functions over the stand-in's data.</summary>
	public class AdminGatewayAndOperationsTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(a_view);
		}

		private static void click(object a_view, string a_button)
		{
			typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(field<Button>(a_view, a_button), new object[] { System.EventArgs.Empty });
		}

		[Fact]
		public void bssCrossDeviceListsTheBrokersQueuedOrdersAndRefusesAWrongTraderPassword()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BSSCrossDevice");
			UIFunctionFormView l_view = l_form.view;
			try
			{
				field<Control>(l_view, "txtOG").Text = "BSS1";
				field<Control>(l_view, "txtBroker").Text = "12";
				field<Control>(l_view, "txtTrader").Text = "T001";
				field<Control>(l_view, "txtPwd").Text = "wrong";
				Assert.ThrowsAny<System.Exception>(() => click(l_view, "btnRetrieveOrder"));
				field<Control>(l_view, "txtPwd").Text = ServerData.getTable("sites_bss_info").Select("og_code = 'BSS1'")[0]["trader_pw"].ToString();
				field<Control>(l_view, "txtOrderMarket").Text = "MAIN";
				field<Control>(l_view, "txtSide").Text = "B";
				field<UINumericTextBox>(l_view, "txtItem").Value = 1;
				field<CheckBox>(l_view, "cbFilled").Checked = true;
				click(l_view, "btnRetrieveOrder");
				DataTable l_orders = field<DataSet>(l_view, "dataSet").Tables["orders"];
				Assert.Equal(1, l_orders.Rows.Count);
				Assert.Equal("00005", l_orders.Rows[0]["scty_code"]);
				Assert.Equal("4000", l_orders.Rows[0]["order_out_qty"].ToString());
				Assert.True(field<Button>(l_view, "btnNextOrders").Enabled);
				click(l_view, "btnNextOrders");
				Assert.Equal("00011", l_orders.Rows[0]["scty_code"]);
				Assert.Equal("1000", l_orders.Rows[0]["order_filled_qty"].ToString());
				Assert.Equal("0", l_orders.Rows[0]["order_out_qty"].ToString());
				field<Control>(l_view, "txtStock").Text = "08001";
				click(l_view, "btnRetrieveOrder");
				Assert.Equal("08001", l_orders.Rows[0]["scty_code"]);
				Assert.Equal("20000", l_orders.Rows[0]["order_out_qty"].ToString());
			}
			finally
			{
				l_form.Dispose();
			}
		}
			[Fact]
		public void dayEndCancelsTheExchangesOrdersPlacedBeforeTheTimeGiven()
		{
			DataTable l_orders = ServerData.getTable("orders");
			DataRow l_old = l_orders.NewRow();
			l_old.ItemArray = l_orders.Select("order_id = 'O000001'")[0].ItemArray;
			l_old["order_id"] = "ODAYEND1";
			l_old["order_no"] = "DAYEND1";
			l_old["exchange_code"] = "SSE";
			l_old["create_time"] = new System.DateTime(2020, 1, 1, 10, 0, 0);
			l_orders.Rows.Add(l_old);
			DataRow l_new = l_orders.NewRow();
			l_new.ItemArray = l_old.ItemArray;
			l_new["order_id"] = "ODAYEND2";
			l_new["order_no"] = "DAYEND2";
			l_new["create_time"] = new System.DateTime(2020, 1, 3, 10, 0, 0);
			l_orders.Rows.Add(l_new);
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.DayEnd");
			try
			{
				field<UICombo>(l_form.view, "txtExchange").Value = "SSE";
				field<UIDateTimePicker>(l_form.view, "dtCancelBefore").Value = new System.DateTime(2020, 1, 2);
				click(l_form.view, "btnCancel");
			}
			finally
			{
				l_form.Dispose();
			}
			try
			{
				Assert.Equal(obmeno.order.OrderStatus.Cancelled, l_old["order_status"]);
				Assert.Equal("Q", l_new["order_status"]);
			}
			finally
			{
				l_orders.Rows.Remove(l_old);
				l_orders.Rows.Remove(l_new);
			}
		}
			[Fact]
		public void webUserWithAccessToAllAccountsIsRefusedAndSavedWithout()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.User");
			obmeno.ui.ViewUser l_view = (obmeno.ui.ViewUser)l_form.view;
			try
			{
				l_view.datasetControl.displayMessageAfterSave = false;
				l_view.datasetControl.clearAfterSave = false;
				l_form.Show();
				field<Control>(l_view, "txtUserCode").Text = "trader";
				l_view.performTask(l_view.tbOpen);
				Assert.Equal("Demo Trader", l_view.datasetControl.EditMasterRow["user_name"]);
				DataRow l_info = l_view.datasetControl.DataSet.Tables["user_mts_info"].Rows[0];
				l_view.datasetControl.EditMasterRow["license_type"] = "WEB";
				l_info["access_all_cacc"] = "Y";
				l_view.performTask(l_view.tbSave);
				Assert.Contains("A web user may have no AE group", TestSession.messages[TestSession.messages.Count - 1]);
				Assert.Equal("", ServerData.getTable("users").Select("user_code = 'trader'")[0]["license_type"].ToString());
				l_info["access_all_cacc"] = "N";
				field<CheckBox>(l_view, "cbPwdNeverExpiry").Checked = true;
				l_view.performTask(l_view.tbSave);
				Assert.Equal("WEB", ServerData.getTable("users").Select("user_code = 'trader'")[0]["license_type"]);
				Assert.Equal("Y", ServerData.getTable("users").Select("user_code = 'trader'")[0]["pwd_never_expiry"]);
				field<CheckBox>(l_view, "cbPwdNeverExpiry").Checked = false;
				l_view.datasetControl.EditMasterRow["license_type"] = "";
				l_view.performTask(l_view.tbSave);
			}
			finally
			{
				l_form.Dispose();
			}
		}
			[Theory]
		[InlineData("MTS.InterfaceFileEmail")]
		[InlineData("MTS.InterfaceFileScheduler")]
		[InlineData("MTS.InterfaceFileSchedulerEmail")]
		[InlineData("MTS.InterfaceFileMIDENO")]
		[InlineData("MTS.InterfaceFileSchedulerMIDENO")]
		public void interfaceFileVariantsListTheSitesInterfaceFiles(string a_functionCode)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_functionCode);
			try
			{
				DataTable l_files = ((obmeno.ui.ViewInterfaceFile)l_form.view).files;
				Assert.Equal(ServerData.getTable("interface_files").Rows.Count, l_files.Rows.Count);
				Assert.Equal("Client accounts (export)", l_files.Select("file_code = 'CLIENT_ACC'")[0]["description"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
			[Fact]
		public void bssTradeSelectedIsRejectedAndReclassifiedAtTheGateway()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BSSTrades");
			l_form.Show();
			try
			{
				UIFunctionFormView l_view = l_form.view;
				field<Button>(l_view, "btnRetrieveManual").PerformClick();
				UIGrid l_grid = field<UIGrid>(l_view, "gridTrades");
				Application.DoEvents();
				l_grid.Row = 0;
				Assert.Equal("MT0001", l_grid.getSelectedRows()[0]["trade_ref_group"]);
				field<Button>(l_view, "btnReject").PerformClick();
				Assert.Contains("Trade Reject Request Sent", TestSession.messages[TestSession.messages.Count - 1]);
				field<Control>(l_view, "txtOrigin").Text = "C";
				field<Button>(l_view, "btnChangeClass").PerformClick();
				DataRow l_trade = ServerData.getTable("veltevel_ams_trades").Select("trade_ref_group = 'MT0001'")[0];
				Assert.Equal("REJECT", l_trade["status"]);
				Assert.Equal("C", l_trade["trade_class_origin"]);
			}
			finally
			{
				l_form.Close();
			}
		}
			[Fact]
		public void brokerColourChangedIsSavedFromTheToolbar()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BrokerQuoteColor");
			obmeno.ui.ViewBrokerQuoteColor l_view = (obmeno.ui.ViewBrokerQuoteColor)l_form.view;
			l_view.datasetControl.displayMessageAfterSave = false;
			l_form.Show();
			try
			{
				l_view.performTask(l_view.tbOpen);
				DataRow l_colour = l_view.datasetControl.DataSet.Tables["broker_quote_color"].Select("broker_eng = 'Demo Securities'")[0];
				l_colour["color"] = System.Drawing.Color.Orange.ToArgb().ToString();
				UITaskAction l_save = l_view.allTaskActions().Find(a => a == l_view.tbSave);
				Assert.NotNull(l_save);
				l_view.performTask(l_save);
				Assert.Equal(System.Drawing.Color.Orange.ToArgb().ToString(), ServerData.getTable("broker_quote_color").Select("broker_eng = 'Demo Securities' AND user_code = 'demo'")[0]["color"]);
			}
			finally
			{
				l_form.Close();
			}
		}
			[Fact]
		public void aeCodeTypedInTheKeyBoxOpensThatAE()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.AE");
			obmeno.ui.ViewAE l_view = (obmeno.ui.ViewAE)l_form.view;
			l_form.Show();
			try
			{
				l_view.Controls.Find("txtKey", true)[0].Text = "AE03";
				l_view.performTask(l_view.tbOpen);
				Assert.Equal(1, l_view.datasetControl.DataTable.Rows.Count);
				Assert.Equal("Carol Wong", l_view.datasetControl.EditMasterRow["name"]);
			}
			finally
			{
				l_form.Close();
			}
		}
	}
}
