using System;
using System.Data;
using System.Windows.Forms;
using lib.service;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using obmeno.ui.client;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order input variants, opened through the main window's function list.</summary>
	public class OrderInputScreensTests
	{
		private static DataTable caccOrders(string a_cacc)
		{
			return ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders(a_cacc);
		}

		/// <summary>The GARVANEX global order input takes a client of the stand-in through the plain setValue.</summary>
		[Fact]
		public void garvanexGlobalOrderInputTakesAClient()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobalGARVANEX");
			try
			{
				ViewOrderInputGlobalGARVANEX l_view = Assert.IsType<ViewOrderInputGlobalGARVANEX>(l_form.view);
				l_form.Show();
				l_view.setValue("B", "VELTEVEL", "1101", "C0003", "L", 36.4m, 700m, null, null, null, DateTime.MinValue);
				obmeno.control.TextBoxClient l_cacc = (obmeno.control.TextBoxClient)l_view.Controls.Find("txtCacc", true)[0];
				Assert.Equal("Li Mei", l_cacc.clientInfo["name"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The VELTEVEL 18 order input (its own setup is empty in the source) opens under the stand-in's caption.</summary>
		[Fact]
		public void veltevel18OrderInputOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL18");
			try
			{
				Assert.IsType<ViewOrderInputVELTEVEL18>(l_form.view);
				Assert.Equal("Order Input (VELTEVEL 18)", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The BRALAVIA VELTEVEL 3 order input buys from its buy button.</summary>
		[Fact]
		public void bralaviaOrderInputBuysFromItsButton()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL3BRALAVIA");
			try
			{
				ViewOrderInputVELTEVEL3BRALAVIA l_view = Assert.IsType<ViewOrderInputVELTEVEL3BRALAVIA>(l_form.view);
				l_form.Show();
				l_view.setValue("B", "VELTEVEL", "1101", "C0002", "L", 36.35m, 900m, null, null, null, DateTime.MinValue);
				((Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Single(caccOrders("C0002").Select("product_code = '1101' and bs_flag = 'B' and qty = 900 and price = 36.35"));
		}

		/// <summary>The QUABEVIK VELTEVEL 7 order input shows the client taken from the stand-in.</summary>
		[Fact]
		public void quabevikOrderInputShowsTheClient()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL7QUABEVIK");
			try
			{
				ViewOrderInputVELTEVEL7QUABEVIK l_view = Assert.IsType<ViewOrderInputVELTEVEL7QUABEVIK>(l_form.view);
				l_form.Show();
				l_view.setValue("B", "VELTEVEL", "1101", "C0003", "L", 36.4m, 100m, null, null, null, DateTime.MinValue);
				Assert.Equal("Li Mei", l_view.Controls.Find("lblCaccName", true)[0].Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The pre-trade global order input (its own setup is empty in the source) opens under the stand-in's caption.</summary>
		[Fact]
		public void preTradeGlobalOrderInputOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobalPTrade");
			try
			{
				Assert.IsType<ViewOrderInputGlobalPTrade>(l_form.view);
				Assert.Equal("Global Order Input (Pre-Trade)", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The BSS trades screen lists the non-automatched trades of the stand-in and sends a reported trade as an exchange trade.</summary>
		[Fact]
		public void bssTradesListsTradesAndSendsAnExchangeTrade()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.BSSTrades");
			try
			{
				obmeno.ui.veltevel.bss.ViewBSSTrades l_view = Assert.IsType<obmeno.ui.veltevel.bss.ViewBSSTrades>(l_form.view);
				l_form.Show();
				((Button)l_view.Controls.Find("btnRetrieveManual", true)[0]).PerformClick();
				lib.ui.control.UIGrid l_grid = (lib.ui.control.UIGrid)l_view.Controls.Find("gridTrades", true)[0];
				DataTable l_trades = (DataTable)l_grid.DataSource;
				Assert.Empty(l_trades.Select("msg_id <> '7519'"));
				Assert.Single(l_trades.Select("trade_ref_group = 'MT0002' and scty_code = '00700'"));

				((obmeno.control.TextBoxClient)l_view.Controls.Find("txtCacc", true)[0]).setClientAccCode("C0001");
				((obmeno.control.TextBoxProduct)l_view.Controls.Find("txtProduct", true)[0]).setProductCode("1101");
				((lib.ui.control.UINumericTextBox)l_view.Controls.Find("txtPrice", true)[0]).setValue(36.6m);
				((lib.ui.control.UINumericTextBox)l_view.Controls.Find("txtQty", true)[0]).setValue(3000m);
				l_view.Controls.Find("txtBroker", true)[0].Text = "2207";
				((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataRow l_sent = Assert.Single(caccOrders("C0001").Select("product_code = '1101' and qty = 3000 and price = 36.6"));
			Assert.Equal(OrderClass.ExchangeTrade, l_sent["order_class"]);
		}

		/// <summary>The quantity select screen opens under the stand-in's caption with its quantity button.</summary>
		[Fact]
		public void quantitySelectOpensWithItsButton()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputQty36");
			try
			{
				ViewOrderInputQty36 l_view = Assert.IsType<ViewOrderInputQty36>(l_form.view);
				Assert.Equal("Order Quantity Select", l_form.Text);
				Assert.Single(l_view.Controls.Find("mButtonQty", true));
				Assert.Equal("0", l_view.getMiscSettings());
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
