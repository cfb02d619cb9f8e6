using System;
using System.Data;
using System.Windows.Forms;
using lib.service;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The global order inputs 1 and 2, opened through the main window's function list.</summary>
	public class GlobalOrderInput1And2Tests
	{
		/// <summary>The global order input 1 takes a client of the stand-in and shows its market dropdown.</summary>
		[Fact]
		public void globalOrderInput1TakesAClientOfTheStandIn()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobal1");
			try
			{
				ViewOrderInputGlobal1 l_view = Assert.IsType<ViewOrderInputGlobal1>(l_form.view);
				l_form.Show();
				Assert.True(l_view.Controls.Find("marketDropdownControl", true)[0].Visible);
				l_view.setValue("B", "VELTEVEL", "1101", "C0003", "L", 36.4m, 700m, null, null, null, DateTime.MinValue);
				obmeno.control.TextBoxClient l_cacc = (obmeno.control.TextBoxClient)l_view.Controls.Find("txtCacc", true)[0];
				Assert.Equal("Li Mei", l_cacc.clientInfo["name"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The global order input 2 buys from its buy button with a target price in ticks, sent as the order's condition.</summary>
		[Fact]
		public void globalOrderInput2BuysWithATarget()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobal2");
			try
			{
				ViewOrderInputGlobal2 l_view = Assert.IsType<ViewOrderInputGlobal2>(l_form.view);
				l_form.Show();
				l_view.setValue("B", "VELTEVEL", "1101", "C0003", "L", 36.3m, 1300m, null, null, null, DateTime.MinValue);
				// The exchange taken by setValue clears the product (txtExchange_LookupValueChanged), so the product is keyed again as a user does.
				((obmeno.control.TextBoxProduct)l_view.Controls.Find("txtProduct", true)[0]).setProductCode("1101");
				((CheckBox)l_view.Controls.Find("cbTarget", true)[0]).Checked = true;
				((obmeno.control.TextBoxPrice)l_view.Controls.Find("txtTargetPrice", true)[0]).Value = 4m;
				((Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataTable l_orders = ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders("C0003");
			DataRow[] l_rows = l_orders.Select("product_code = '1101' and bs_flag = 'B' and qty = 1300 and price = 36.3");
			Assert.Single(l_rows);
			Assert.StartsWith("TCLS", l_rows[0]["hold_release_condition"].ToString());
			Assert.Contains("profit=", l_rows[0]["hold_release_condition"].ToString());
		}
	}
}
