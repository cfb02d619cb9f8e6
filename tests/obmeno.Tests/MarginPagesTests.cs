using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using lib.ui.control;
using lib.util;
using obmeno.control;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The margin calculator with its pages: the account imported, orders added on the order page, the SPAN margin projected.</summary>
	public class MarginPagesTests
	{
		private static T find<T>(Control a_view, string a_name) where T : Control
		{
			return (T)a_view.Controls.Find(a_name, true)[0];
		}

		private static decimal shown(Control a_view, string a_name)
		{
			return Library.toDecimal(find<TextBoxPrice>(a_view, a_name).Value);
		}

		/// <summary>
		/// Margin Calculator: Import brings C0002's positions (long HKF MHIF7); a sell and a buy of MHIF7 added on the order page
		/// net against them for the projected margin, while the initial margin takes the worse side; Delete takes an order out.
		/// </summary>
		[Fact]
		public void marginCalculatorProjectsTheSPANMarginOfTheImportedPositionsAndTheOrdersAdded()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MarginCalculator");
			try
			{
				l_form.Show();
				Application.DoEvents();
				Control l_view = l_form.view;
				// the futures orders other tests left outstanding on the account would be imported as orders: they are cancelled first
				TestSession.cancelOutstanding("client_acc_id = 'C0002' and exchange_code = 'HKF'");
				decimal l_figure = Convert.ToDecimal(ServerData.getTable("product_span_info").Select("exchange_code = 'HKF' and category_code = 'MHI'")[0]["newvalue"]);
				decimal l_held = Convert.ToDecimal(ServerData.getTable("positions").Compute("sum(qty)", "client_acc_id = 'C0002' and product_id = 'HKF:MHIF7'"));
				// the account's other futures (HSIF7 bought by the SP order input tests) add the margin of their own category
				decimal l_other = 0;
				foreach (DataRow l_position in ServerData.getTable("positions").Select("client_acc_id = 'C0002' and exchange_code = 'HKF' and product_id <> 'HKF:MHIF7'"))
				{
					object l_group = ServerData.getTable("product").Select("product_id = '" + l_position["product_id"] + "'")[0]["product_group"];
					l_other += Convert.ToDecimal(l_position["qty"]) * Convert.ToDecimal(ServerData.getTable("product_span_info").Select("exchange_code = 'HKF' and category_code = '" + l_group + "'")[0]["newvalue"]);
				}

				find<TextBoxClient>(l_view, "txtCacc").Text = "C0002";
				find<TextBoxCcy>(l_view, "txtCcy").SelectedValue = "HKD";
				find<UIButton>(l_view, "btnImport").PerformClick();
				Assert.Equal(l_held * l_figure + l_other, shown(l_view, "txtMarginReq"));
				Assert.Equal(0m, shown(l_view, "txtExpectedIMargin"));

				find<UICombo>(l_view, "txtExchange").Value = "HKF";
				find<TextBoxProduct>(l_view, "txtProduct").setProductCode("MHIF7");
				find<UICombo>(l_view, "txtBS").Value = "S";
				find<TextBoxQty>(l_view, "txtQty").Value = l_held + 1;
				find<UIButton>(l_view, "btnAdd").PerformClick();
				Assert.Equal(l_figure + l_other, shown(l_view, "txtMarginReq"));
				Assert.Equal(l_held * l_figure + l_other, shown(l_view, "txtInitMarginReq"));

				find<UICombo>(l_view, "txtBS").Value = "B";
				find<TextBoxQty>(l_view, "txtQty").Value = 2m;
				find<UIButton>(l_view, "btnAdd").PerformClick();
				Assert.Equal(Math.Abs(l_held + 2 - (l_held + 1)) * l_figure + l_other, shown(l_view, "txtMarginReq"));
				Assert.Equal((l_held + 2) * l_figure + l_other, shown(l_view, "txtInitMarginReq"));
				Assert.Equal(2 * l_figure, shown(l_view, "txtExpectedIMargin"));

				// the sell taken out: the buy adds to the position
				UIGrid l_orders = find<UIGrid>(find<Control>(l_view, "tabPgOrder"), "gridPortfolio");
				DataTable l_rows = (DataTable)l_orders.DataSource;
				l_orders.Row = l_rows.Rows.IndexOf(l_rows.Select("product_code = 'MHIF7' and sell_qty > 0")[0]);
				find<UIButton>(l_view, "btnDelete").PerformClick();
				Assert.Equal((l_held + 2) * l_figure + l_other, shown(l_view, "txtMarginReq"));
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
