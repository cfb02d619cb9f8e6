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
	/// <summary>The order entry variants of the second pass, opened through the main window's function list.</summary>
	public class OrderInput2PushTests
	{
		private static DataTable caccOrders(string a_cacc)
		{
			return ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders(a_cacc);
		}

		/// <summary>The multi-order entry (its own setup is empty in the source) opens under the stand-in's caption.</summary>
		[Fact]
		public void multiOrderInputOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.MultiOrderInputVELTEVEL");
			try
			{
				IViewMultiOrderInput l_view = Assert.IsType<ViewMultiOrderInputVELTEVEL>(l_form.view);
				Assert.Equal("Multi Order Input (VELTEVEL)", l_form.Text);
				Assert.True(l_view.getLockStatus());
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The advanced OCG manual trade reports a trade with its counter broker as an exchange trade.</summary>
		[Fact]
		public void ocgManualTradeSendsAnExchangeTrade()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OCGManualTradeAdv");
			try
			{
				obmeno.ui.veltevel.ocg.ViewOCGManualTradeAdv l_view = Assert.IsType<obmeno.ui.veltevel.ocg.ViewOCGManualTradeAdv>(l_form.view);
				l_form.Show();
				((obmeno.control.TextBoxClient)l_view.Controls.Find("txtCacc", true)[0]).setClientAccCode("C0002");
				((obmeno.control.TextBoxProduct)l_view.Controls.Find("txtProduct", true)[0]).setProductCode("1101");
				((lib.ui.control.UINumericTextBox)l_view.Controls.Find("txtPrice", true)[0]).setValue(36.45m);
				((lib.ui.control.UINumericTextBox)l_view.Controls.Find("txtQty", true)[0]).setValue(2000m);
				l_view.Controls.Find("txtBroker", true)[0].Text = "207";
				((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataRow l_sent = Assert.Single(caccOrders("C0002").Select("product_code = '1101' and qty = 2000 and price = 36.45"));
			Assert.Equal(OrderClass.ExchangeTrade, l_sent["order_class"]);
		}
	}
}
