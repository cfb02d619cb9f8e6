using System.Data;
using System.Reflection;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The product's plug-ins made at the login, and the PNS screens over the back end's PNS controller.</summary>
	public class PluginTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(a_view);
		}

		[Fact]
		public void loginMakesThePluginsThatTheSettingsName()
		{
			TestSession.mainForm();
			Assert.IsType<obmeno.info.OBMENOClientSetupSetting>(ClientInfo.clientSetupSetting);
			Assert.IsType<obmeno.info.OBMENOLookupTableProcessor>(ClientInfo.lookupTableProcesser);
		}

		[Fact]
		public void pnsConfigListsTheSiteDevicesAndSetsOneReady()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.PNSConfig");
			l_form.Show();
			try
			{
				DataTable l_devices = field<DataTable>(l_form.view, "tableData");
				Assert.Equal(3, l_devices.Rows.Count);
				Assert.Equal("N", l_devices.Select("pns_device_id = 'QTX-0002'")[0]["available"]);

				field<UIGrid>(l_form.view, "gridData").Row = 1;
				field<Button>(l_form.view, "btnSetReady").PerformClick();
				Assert.Equal("Y", ServerData.getTable("pns_devices").Select("pns_device_id = 'QTX-0002'")[0]["available"]);
				Assert.Equal("Y", l_devices.Select("pns_device_id = 'QTX-0002'")[0]["available"]);
			}
			finally
			{
				l_form.Close();
			}
		}

		[Fact]
		public void pnsOrderEnquiryFindsTheOrdersOfAStockWithTheirTrades()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.PNSOrderEnquiry");
			l_form.Show();
			try
			{
				field<UIDateTimePicker>(l_form.view, "txtDate").Value = new System.DateTime(2026, 12, 14);
				field<TextBox>(l_form.view, "txtStock").Text = "00005";
				field<Button>(l_form.view, "btnFind").PerformClick();
				DataTable l_orders = field<DataTable>(l_form.view, "tableOrder");
				Assert.Equal(new string[] { "B000101", "B000103" }, new string[] { (string)l_orders.Rows[0]["bs_order_ref"], (string)l_orders.Rows[1]["bs_order_ref"] });
				Assert.Equal(3, field<DataTable>(l_form.view, "tableTrade").Rows.Count);
			}
			finally
			{
				l_form.Close();
			}
		}

		[Fact]
		public void pnsOrderEnquiryFindsTheOrdersOfAnInvestor()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.PNSOrderEnquiry");
			l_form.Show();
			try
			{
				field<UIDateTimePicker>(l_form.view, "txtDate").Value = new System.DateTime(2026, 12, 14);
				field<TextBox>(l_form.view, "txtInvestor").Text = "INV1002";
				field<Button>(l_form.view, "btnFind").PerformClick();
				DataTable l_orders = field<DataTable>(l_form.view, "tableOrder");
				Assert.Equal(1, l_orders.Rows.Count);
				Assert.Equal("B000102", l_orders.Rows[0]["bs_order_ref"]);
			}
			finally
			{
				l_form.Close();
			}
		}
	}
}
