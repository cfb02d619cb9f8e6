using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The admin, gateway, report and operations screens driven through their menu functions over the stand-in's data.</summary>
	public class AdminWorkTests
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
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
