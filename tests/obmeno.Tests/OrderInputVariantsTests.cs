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
	/// <summary>The order entry variants, opened through the main window's function list.</summary>
	public class OrderInputVariantsTests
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
			/// <summary>A quote taken on the VELTEVEL 7 price quote panel fills the order input screen linked to it.</summary>
		[Fact]
		public void veltevel7PriceQuoteFillsItsOrderInput()
		{
			UIFunctionForm l_quote_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL7PriceQuote");
			UIFunctionForm l_input_form = TestSession.mainForm().getFunctionForm("MTS.OrderInput");
			try
			{
				ViewOrderInputVELTEVEL7PriceQuote l_quote = Assert.IsType<ViewOrderInputVELTEVEL7PriceQuote>(l_quote_form.view);
				l_quote.viewInput = (ViewOrderInput)l_input_form.view;
				l_input_form.Show();
				typeof(ViewOrderInputVELTEVEL7PriceQuote).GetMethod("fillDataToOrderInputScreen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
					.Invoke(l_quote, new object[] { "B", "VELTEVEL", "1101", null, 36.45m, 400m });
				Assert.Equal(36.45m, ((lib.ui.control.UINumericTextBox)l_input_form.view.Controls.Find("txtPrice", true)[0]).getValue());
				Assert.Equal(400m, ((lib.ui.control.UINumericTextBox)l_input_form.view.Controls.Find("txtQty", true)[0]).getValue());
			}
			finally
			{
				l_input_form.Dispose();
				l_quote_form.Dispose();
			}
		}
			/// <summary>The VELTEVEL pre-IPO order input (its own reset and send are empty in the source) opens on the VELTEVEL order input under the stand-in's caption.</summary>
		[Fact]
		public void veltevelPreIPOOrderInputOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVELPreIPO");
			try
			{
				Assert.IsAssignableFrom<ViewOrderInputVELTEVEL>(Assert.IsType<ViewOrderInputVELTEVELPreIPO>(l_form.view));
				Assert.Equal("Order Input (VELTEVEL Pre-IPO)", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
			/// <summary>Order entry variants whose own code only sets their layout or marks the order (the rest is empty in the source) open under the stand-in's caption.</summary>
		[Theory]
		[InlineData("MTS.OrderInputVELTEVEL1b", typeof(ViewOrderInputVELTEVEL1b), "Order Input (VELTEVEL 1b)")]
		[InlineData("MTS.OrderInputVELTEVELShortSell", typeof(ViewOrderInputVELTEVELShortSell), "Order Input (VELTEVEL Short Sell)")]
		[InlineData("MTS.OrderInputGlobalShortSell", typeof(ViewOrderInputGlobalShortSell), "Global Order Input (Short Sell)")]
		[InlineData("MTS.OrderInputCreditChecking", typeof(ViewOrderInputCreditChecking), "Order Input (Credit Checking)")]
		[InlineData("MTS.OrderInputVELTEVEL8", typeof(ViewOrderInputVELTEVEL8), "Order Input (VELTEVEL 8)")]
		[InlineData("MTS.OrderInputVELTEVEL6", typeof(ViewOrderInputVELTEVEL6), "Order Input (VELTEVEL 6)")]
		[InlineData("MTS.MultiOrderInput", typeof(ViewMultiOrderInput), "Multi Order Input")]
		[InlineData("MTS.MultiOrderInputGlobal", typeof(ViewMultiOrderInputGlobal), "Global Multi Order Input")]
		[InlineData("MTS.MultiOrderInputDetail", typeof(ViewMultiOrderInputDetail), "Multi Order Input Detail")]
		[InlineData("MTS.MultiOrderInputDetailGlobal", typeof(ViewMultiOrderInputDetailGlobal), "Global Multi Order Input Detail")]
		[InlineData("MTS.OCGManualTrade", typeof(obmeno.ui.veltevel.ocg.ViewOCGManualTrade), "OCG Manual Trade")]
		public void orderInputVariantOpensFromItsFunction(string a_function, Type a_type, string a_caption)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.IsType(a_type, l_form.view);
				l_form.Show();
				Assert.Equal(a_caption, l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The global order input 5 buys from its buy button.</summary>
		[Fact]
		public void global5OrderInputBuysFromItsButton()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobal5");
			try
			{
				ViewOrderInputGlobal5 l_view = Assert.IsType<ViewOrderInputGlobal5>(l_form.view);
				l_form.Show();
				l_view.setValue("S", "HKEX", "00700", "C0002", "L", 381.2m, 300m, null, null, null, DateTime.MinValue);
				((Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Single(caccOrders("C0002").Select("product_code = '00700' and bs_flag = 'B' and qty = 300 and price = 381.2"));
		}
			/// <summary>The QUARITIX 2 order input takes an order type keyed as its code when the box is left.</summary>
		[Fact]
		public void quaritix2OrderInputTakesAKeyedOrderType()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputQUARITIX2");
			try
			{
				ViewOrderInputQUARITIX2 l_view = Assert.IsType<ViewOrderInputQUARITIX2>(l_form.view);
				l_form.Show();
				Control l_keyed = l_view.Controls.Find("txtOrdType", true)[0];
				l_keyed.Text = "m";
				typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_keyed, new object[] { EventArgs.Empty });
				Assert.Equal("M", ((lib.ui.control.UICombo)l_view.Controls.Find("txtOrderType", true)[0]).Value);
			}
			finally
			{
				l_form.Dispose();
			}
		}
			/// <summary>The executed order input, opened as a special order, sends the order keyed in.</summary>
		[Fact]
		public void executedOrderInputSendsTheOrder()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.ExecutedOrderInput");
			try
			{
				ViewExecutedOrderInput l_view = Assert.IsType<ViewExecutedOrderInput>(l_form.view);
				l_form.Show();
				Assert.True(((RadioButton)l_view.Controls.Find("radioSO", true)[0]).Checked);
				((obmeno.control.TextBoxClient)l_view.Controls.Find("txtCacc", true)[0]).setClientAccCode("C0002");
				((obmeno.control.TextBoxProduct)l_view.Controls.Find("txtProduct", true)[0]).setProductCode("1101");
				l_view.setBS("B");
				l_view.setPrice(36.3m);
				l_view.setQty(1000m);
				((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Single(caccOrders("C0002").Select("product_code = '1101' and qty = 1000 and price = 36.3"));
		}
	}
}
