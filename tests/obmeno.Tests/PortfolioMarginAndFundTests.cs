using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.order;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The portfolio, margin and fund screens driven as a user drives them: a key entered, the search pressed, the stand-in's rows shown.</summary>
	public class PortfolioMarginAndFundTests
	{
		private static bool waitFor(Func<bool> a_condition)
		{
			DateTime l_until = DateTime.Now.AddSeconds(10);
			while (!a_condition() && DateTime.Now < l_until)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			return a_condition();
		}

		private static void invoke(object a_view, string a_method, params object[] a_arguments)
		{
			a_view.GetType().GetMethod(a_method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(a_view, a_arguments);
		}

		[Fact]
		public void productPositionEnquiryListsTheHoldersOfTheProductEntered()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ProductPositionEnquiry");
			try
			{
				l_form.Show();
				Application.DoEvents();
				Control l_product = l_form.view.Controls.Find("txtProductCode", true)[0];
				l_product.Text = "5";
				invoke(l_form.view, "txtProductCode_KeyDown", l_product, new KeyEventArgs(Keys.Enter));
				Assert.Equal("00005", l_product.Text);
				DataTable l_holders = (DataTable)((lib.ui.control.UIGrid)l_form.view.Controls.Find("gridData", true)[0]).DataSource;
				DataRow[] l_held = ServerData.getTable("positions").Select("product_id = 'HKEX:00005'");
				Assert.Equal(l_held.Length, l_holders.Rows.Count);
				Assert.Equal("Chan Tai Man", l_holders.Select("client_acc_code = 'C0001'")[0]["client_acc_name"]);

				l_form.view.Controls.Find("txtName", true)[0].Text = "Ho";
				invoke(l_form.view, "btnFind_Click", null, EventArgs.Empty);
				Assert.Equal(1, l_holders.Rows.Count);
				Assert.Equal("C0004", l_holders.Rows[0]["client_acc_code"]);
				Assert.Equal(Convert.ToDecimal(ServerData.getTable("positions").Select("client_acc_id = 'C0004' and product_id = 'HKEX:00005'")[0]["qty"]), l_holders.Rows[0]["qty"]);

				// a double click on the holder opens a sell order of the whole holding for that account
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)l_form.view.Controls.Find("gridData", true)[0];
				l_grid.Row = 0;
				invoke(l_form.view, "gridData_RowClick", l_grid, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0));
				Application.DoEvents();
				UIFunctionForm l_order = System.Linq.Enumerable.Last(System.Linq.Enumerable.OfType<UIFunctionForm>(Application.OpenForms));
				try
				{
					Assert.NotSame(l_form, l_order);
					Assert.Equal("C0004", l_order.view.Controls.Find("txtCacc", true)[0].Text);
					Assert.Equal("00005", l_order.view.Controls.Find("txtProduct", true)[0].Text);
					Assert.Equal(Convert.ToDecimal(l_holders.Rows[0]["qty"]), Convert.ToDecimal(l_order.view.Controls.Find("txtQty", true)[0].Text));
				}
				finally
				{
					l_order.Dispose();
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		[Fact]
		public void ibMarginUpdateStoresTheNewValueAndShowsIt()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.IBMarginAdj");
			try
			{
				l_form.Show();
				Application.DoEvents();
				DataTable l_margins = (DataTable)((lib.ui.control.UIGrid)l_form.view.Controls.Find("gridData", true)[0]).DataSource;
				DataRow l_stored = ServerData.getTable("ib_margins").Select("category_code = 'NQ'")[0];
				decimal l_new = Convert.ToDecimal(l_stored["newvalue"]) + 500;
				Assert.Equal(Convert.ToDecimal(l_stored["newvalue"]), Convert.ToDecimal(l_margins.Select("category_code = 'NQ'")[0]["old_value"]));
				l_margins.Select("category_code = 'NQ'")[0]["new_value"] = l_new;
				int l_shown = TestSession.messages.Count;
				invoke(l_form.view, "btnUpdate_Click", null, EventArgs.Empty);
				Assert.Equal(l_new, Convert.ToDecimal(l_stored["newvalue"]));
				Assert.Equal(l_new, Convert.ToDecimal(l_margins.Select("category_code = 'NQ'")[0]["old_value"]));
				Assert.Contains(TestSession.messages.GetRange(l_shown, TestSession.messages.Count - l_shown), m => m.Contains("Update Completed"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		[Fact]
		public void positionScreenCancelsAnOutstandingOrderWhichThenLeavesTheTab()
		{
			ITradingEngine l_engine = new lib.proxy.TradingEngineBridgeImpl(lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine));
			// the buys that other tests left outstanding hold C0002's cash
			TestSession.cancelOutstanding("client_acc_id = 'C0002' and bs_flag = 'B'");
			OrderInputInfo l_input = new OrderInputInfo();
			l_input.client_acc_code = "C0002";
			l_input.exchange_code = "HKEX";
			l_input.product_code = "00941";
			l_input.bs_flag = BSFlag.Buy;
			l_input.order_type = "L";
			l_input.price = 71m;
			l_input.qty = 500;
			l_input.order_validity = "DAY";
			string l_order_id = l_engine.placeOrder(l_input).order_id;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CaccPosition");
			// the cancel dialog (confirm_cancel_order is on for demo) is confirmed as its user would
			Timer l_confirm = new Timer();
			l_confirm.Interval = 200;
			l_confirm.Tick += delegate (object sender, EventArgs e)
			{
				foreach (Form l_open in System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
				{
					Control[] l_found = l_open.Modal ? l_open.Controls.Find("ViewOrderCancel", true) : new Control[0];
					if (l_found.Length > 0)
					{
						((obmeno.ui.ViewOrderCancel)l_found[0]).cancelOrder();
						l_open.Close();
					}
				}
			};
			try
			{
				l_form.Show();
				Application.DoEvents();
				Control l_client = l_form.view.Controls.Find("txtCacc", true)[0];
				l_client.Focus();
				l_client.Text = "C0002";
				Assert.True(l_form.ValidateChildren());
				obmeno.ui.ViewOrders l_outstanding = (obmeno.ui.ViewOrders)typeof(obmeno.ui.ViewClientPositionBase).GetField("viewOutstandOrder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(l_form.view);
				DataRow l_row = l_outstanding.dataTable.Select("order_id = '" + l_order_id + "'")[0];
				l_outstanding.grid.Row = l_outstanding.dataTable.Rows.IndexOf(l_row);
				l_confirm.Start();
				typeof(obmeno.ui.ViewClientPositionBase).GetMethod("btnCancel_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_form.view, new object[] { null, EventArgs.Empty });
				Assert.Equal(OrderStatus.Cancelled, ServerData.getTable("orders").Select("order_id = '" + l_order_id + "'")[0]["order_status"]);
				Assert.True(waitFor(() => l_outstanding.dataTable.Select("order_id = '" + l_order_id + "'").Length == 0));
			}
			finally
			{
				l_confirm.Dispose();
				l_form.Dispose();
			}
		}
	}
}
