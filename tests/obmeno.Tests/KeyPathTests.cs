using System;
using System.Threading;
using System.Windows.Forms;
using lib.service;
using lib.ui.form;
using lib.util;
using obmeno.info;
using obmeno.order;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Keys and sends on the screens as a user meets them: a refusing button pressed by Enter, the executed order sent.</summary>
	public class KeyPathTests
	{
		/// <summary>Enter on the focused Cancel of Bond Order Amend with no order, and Enter in its Order No box with an unknown number, show the refusal, as the mouse's click does, and the program goes on.</summary>
		[Fact]
		public void enterOnARefusingButtonShowsItsMessageAndTheProgramGoesOn()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BondOrderAmend");
			try
			{
				int l_messages = TestSession.messages.Count;
				FrameworkFaultsTests.pressKey((Control)FrameworkFaultsTests.field(l_form.view, "btnCancel"), Keys.Enter);
				Assert.Contains("Order No is required", FrameworkFaultsTests.newMessages(l_messages));
				// Enter in a box whose check refuses the number typed
				l_messages = TestSession.messages.Count;
				Control l_orderNo = (Control)FrameworkFaultsTests.field(l_form.view, "txtOrderNo");
				l_orderNo.Focus();
				l_orderNo.Text = "ZZZ9";
				FrameworkFaultsTests.pressKey(l_orderNo, Keys.Enter);
				Assert.Contains("No record found: ZZZ9", FrameworkFaultsTests.newMessages(l_messages));
				Assert.True(l_form.Visible && !l_form.IsDisposed);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>After Send the executed order input comes back cleared for the next order: buy, no client, product, price or quantity.</summary>
		[Fact]
		public void anExecutedOrderSentLeavesTheFormCleared()
		{
			ITradingEngine l_engine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
			int l_orders = l_engine.getCaccOrders("C0001").Select("product_code = '00005' and qty = 400").Length;
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ExecutedOrderInput");
			try
			{
				int l_messages = TestSession.messages.Count;
				((lib.ui.control.UICombo)FrameworkFaultsTests.field(l_form.view, "txtBS")).Value = "S";
				NotFoundAndBssTests.type(l_form.view, "txtCacc", "C0001");
				NotFoundAndBssTests.type(l_form.view, "txtProduct", "00005");
				NotFoundAndBssTests.type(l_form.view, "txtPrice", "62.45");
				NotFoundAndBssTests.type(l_form.view, "txtQty", "400");
				((Button)FrameworkFaultsTests.field(l_form.view, "btnSave")).PerformClick();
				Assert.Equal("", FrameworkFaultsTests.newMessages(l_messages));
				Assert.Equal(l_orders + 1, l_engine.getCaccOrders("C0001").Select("product_code = '00005' and qty = 400").Length);
				Assert.Equal("B", ((lib.ui.control.UICombo)FrameworkFaultsTests.field(l_form.view, "txtBS")).Value);
				foreach (string l_name in new string[] { "txtCacc", "txtProduct", "txtPrice" })
				{
					Assert.Equal("", ((Control)FrameworkFaultsTests.field(l_form.view, l_name)).Text);
				}
				Assert.Equal(0m, ((obmeno.control.TextBoxQty)FrameworkFaultsTests.field(l_form.view, "txtQty")).getValue());
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
