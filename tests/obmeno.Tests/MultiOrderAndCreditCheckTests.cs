using System.Data;
using System.Linq;
using System.Windows.Forms;
using lib.ui.control;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Multi Order Input, Order Credit Check, Total Negative Cash Balance and Client Account Mapping driven through their menu functions over the stand-in's data.</summary>
	public class MultiOrderAndCreditCheckTests
	{
		private static T field<T>(object a_view, string a_name)
		{
			return (T)a_view.GetType().GetField(a_name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(a_view);
		}

		private static void click(object a_view, string a_button)
		{
			typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(field<Button>(a_view, a_button), new object[] { System.EventArgs.Empty });
		}

		private static void fillRow(Control a_row, string a_cacc, string a_product, string a_price, string a_qty)
		{
			field<Control>(a_row, "txtCacc").Text = a_cacc;
			field<Control>(a_row, "txtProduct").Text = a_product;
			field<Control>(a_row, "txtPrice").Text = a_price;
			field<Control>(a_row, "txtQty").Text = a_qty;
		}

		[Fact]
		public void multiOrderInputSendsTheOrderOfEachFilledRow()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MultiOrderInput");
			DataTable l_orders = ServerData.getTable("orders");
			try
			{
				l_form.Show();
				fillRow(l_form.view.Controls.Find("viewMultiOrderInputDetail1", true)[0], "C0002", "00005", "62.15", "400");
				fillRow(l_form.view.Controls.Find("viewMultiOrderInputDetail2", true)[0], "C0002", "00700", "366.4", "100");
				click(l_form.view, "btSendAll");
				Assert.Single(l_orders.Select("client_acc_id = 'C0002' AND product_code = '00005' AND price = 62.15 AND qty = 400 AND bs_flag = 'B'"));
				Assert.Single(l_orders.Select("client_acc_id = 'C0002' AND product_code = '00700' AND price = 366.4 AND qty = 100 AND bs_flag = 'B'"));
				Assert.Equal("", field<Control>(l_form.view.Controls.Find("viewMultiOrderInputDetail1", true)[0], "txtQty").Text);
			}
			finally
			{
				foreach (DataRow l_row in l_orders.Select("client_acc_id = 'C0002' AND (price = 62.15 OR price = 366.4)"))
				{
					l_orders.Rows.Remove(l_row);
				}
				l_form.Dispose();
			}
		}

		[Fact]
		public void orderCreditCheckSetsTheOutstandingBuysOfTheGroupsAccountsAgainstTheirLimit()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderCreditCheck");
			try
			{
				l_form.Show();
				field<Control>(l_form.view, "uiTextBox2").Text = "VIP";
				click(l_form.view, "uiButton1");
				DataTable l_result = (DataTable)field<UIGrid>(l_form.view, "gridResult").DataSource;
				Assert.Equal(new object[] { "C0001", "C0002" }, l_result.Rows.Cast<DataRow>().Select(r => r["client_acc_code"]).ToArray());
				DataRow l_c0001 = l_result.Rows[0];
				decimal l_expected = ServerData.getTable("orders").Select("client_acc_id = 'C0001' AND bs_flag = 'B'").Where(r => obmeno.order.OrderStatus.isOutstanding((string)r["order_status"])).Sum(r => (decimal)r["outstand_qty"] * (decimal)r["price"]);
				Assert.Equal(l_expected, l_c0001["os_buy_amt"]);
				Assert.Equal(1000000m, l_c0001["limit_amt"]);
				Assert.Equal(System.Math.Max(0, l_expected - 1000000m), l_c0001["excess_amt"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void creditCheckingShowsTheOrderWithWhatTheAccountsBuysExceedOfItsLimit()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputCreditChecking");
			try
			{
				l_form.Show();
				obmeno.order.ITradingEngine l_engine = (obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
				DataRow l_big = ServerData.getTable("orders").Rows.Add();
				l_big.ItemArray = ServerData.getTable("orders").Select("order_id = 'O000001'")[0].ItemArray;
				l_big["order_id"] = "OCREDIT1";
				l_big["qty"] = l_big["outstand_qty"] = 20000m;
				try
				{
					((obmeno.ui.ViewOrderInputCreditChecking)l_form.view).setOrder(l_engine.getOrderById("OCREDIT1"));
				}
				finally
				{
					ServerData.getTable("orders").Rows.Remove(l_big);
				}
				decimal l_excess = ServerData.getTable("orders").Select("client_acc_id = 'C0001' AND bs_flag = 'B'").Where(r => obmeno.order.OrderStatus.isOutstanding((string)r["order_status"])).Sum(r => (decimal)r["outstand_qty"] * (decimal)r["price"]) + 20000m * 62.40m - 1000000m;
				Assert.StartsWith("B 20,000 00005 @ 62.4", field<Control>(l_form.view, "lblOrder").Text);
				Assert.Equal("Beyond the trading limit: HKD " + System.Math.Max(0, l_excess).ToString("#,##0.00"), field<Control>(l_form.view, "lblExcess").Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void totalNegativeCashBalanceListsTheAccountsBelowZeroWithTheirTotal()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.TotalNegativeCashBalance");
			try
			{
				l_form.Show();
				DataTable l_listed = (DataTable)field<UIGrid>(l_form.view, "gridCash").DataSource;
				DataRow[] l_negative = ServerData.getTable("cacc_cash").Select("cash_bal < 0 AND ccy = 'HKD'");
				Assert.Contains("C0004", l_listed.Rows.Cast<DataRow>().Select(r => r["client_acc_id"]));
				Assert.All(l_listed.Rows.Cast<DataRow>(), r => Assert.True((decimal)r["cash_bal"] < 0));
				Assert.Contains("HKD " + l_negative.Sum(r => (decimal)r["cash_bal"]).ToString("#,##0.00"), field<Control>(l_form.view, "lblTotal").Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Fact]
		public void clientAccountMappingAddsAnAccountAndSavesTheMappingEditedInItsGrid()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CaccMappingMIDENO");
			obmeno.ui.client.mideno.ViewCaccMappingMIDENO l_view = (obmeno.ui.client.mideno.ViewCaccMappingMIDENO)l_form.view;
			DataTable l_mappings = ServerData.getTable("cacc_mapping");
			try
			{
				l_view.datasetControl.displayMessageAfterSave = false;
				l_form.Show();
				Assert.True(l_view.tbSave.enabled);
				l_view.performTask(l_view.tbNew);
				field<Control>(l_view, "txtCacc_Acc_Id").Text = "C0004";
				l_view.performTask(l_view.tbSave);
				Assert.Single(l_mappings.Select("acc_id = 'C0004'"));
				field<Control>(l_view, "txtCacc_Acc_Id").Text = "C0004";
				l_view.performTask(l_view.tbOpen);
				DataTable l_grid = (DataTable)field<UIGrid>(l_view, "gridSrc").DataSource;
				l_grid.Rows[0]["mapping"] = "12-4";
				l_view.performTask(l_view.tbSave);
				Assert.Contains("five groups", TestSession.messages[TestSession.messages.Count - 1]);
				l_grid.Rows[0]["mapping"] = "*&123*&456*&789*&012*&3-5";
				l_view.performTask(l_view.tbSave);
				Assert.Equal("*&123*&456*&789*&012*&3-5", l_mappings.Select("acc_id = 'C0004'")[0]["mapping"]);
			}
			finally
			{
				foreach (DataRow l_row in l_mappings.Select("acc_id = 'C0004'"))
				{
					l_mappings.Rows.Remove(l_row);
				}
				l_form.Dispose();
			}
		}
	}
}
