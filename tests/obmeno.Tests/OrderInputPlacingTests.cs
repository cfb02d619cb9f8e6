using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lib.exception;
using lib.service;
using lib.ui.form;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order input screens of the Trading group and the futures and options terminal, driven as a user would.</summary>
	public class OrderInputPlacingTests
	{
		private static DataTable caccOrders(string a_cacc)
		{
			return ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders(a_cacc);
		}

		private static void pump(Func<bool> a_done)
		{
			for (int i = 0; i < 100 && !a_done(); i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}

		/// <summary>An order keyed into the screen and placed from its button reaches the engine and shows in the client's orders; the screen names the client and the product.</summary>
		[Theory]
		[InlineData("MTS.OrderInputGlobal", "btnBuy", "B", "HKEX", "00700", "C0002", 368.6, 100)]
		[InlineData("MTS.OrderInputGlobal", "btnBuy", "B", "NYSE", "IBM", "C0002", 182.1, 10)]
		[InlineData("MTS.OrderInputGlobalBuy", "btnBuy", "B", "HKEX", "00700", "C0002", 368.8, 100)]
		[InlineData("MTS.OrderInputGlobalSell", "btnSell", "S", "HKEX", "00700", "C0001", 369, 100)]
		[InlineData("MTS.OrderInputGlobalDRABETEC", "btnBuy", "B", "HKEX", "00941", "C0002", 71.1, 500)]
		[InlineData("MTS.OrderInputGlobal4", "btnBuy", "B", "HKEX", "00941", "C0002", 71.15, 500)]
		[InlineData("MTS.OrderInputGlobal1", "btnSave", "B", "HKEX", "00941", "C0002", 71.2, 500)]
		[InlineData("MTS.OrderInputGlobal2", "btnBuy", "B", "HKEX", "00941", "C0002", 71.25, 500)]
		[InlineData("MTS.OrderInputGlobalGARVANEX", "btnBuy", "B", "HKEX", "00941", "C0002", 71.3, 500)]
		[InlineData("MTS.OrderInputVELTEVEL1", "btnSave", "B", "VELTEVEL", "1101", "C0001", 36.1, 100)]
		[InlineData("MTS.OrderInputVELTEVEL1b", "btnSave", "B", "VELTEVEL", "1101", "C0001", 36.15, 100)]
		[InlineData("MTS.OrderInputVELTEVEL3", "btnBuy", "B", "VELTEVEL", "1101", "C0001", 36.2, 100)]
		[InlineData("MTS.OrderInputVELTEVEL4", "btnSave", "B", "VELTEVEL", "1101", "C0001", 36.25, 100)]
		[InlineData("MTS.OrderInputVELTEVEL6", "btnSave", "B", "VELTEVEL", "1101", "C0001", 36.3, 100)]
		[InlineData("MTS.OrderInputVELTEVEL7", "btnSave", "B", "VELTEVEL", "1101", "C0001", 36.35, 100)]
		[InlineData("MTS.OrderInputVELTEVEL7QUABEVIK", "btnSave", "B", "VELTEVEL", "1101", "C0001", 36.4, 100)]
		[InlineData("MTS.OrderInputVELTEVELShortSell", "btnSave", "B", "VELTEVEL", "1101", "C0001", 36.45, 100)]
		[InlineData("MTS.OrderInputVELTEVELStressTest", "btnSave", "B", "VELTEVEL", "1101", "C0001", 36.5, 100)]
		[InlineData("MTS.SPOrderInputCYVEVEX", "btnBuy", "B", "HKF", "HSIF7", "C0002", 20101, 1)]
		[InlineData("MTS.SPOrderInputDORMELIA", "btnBuy", "B", "HKF", "HSIF7", "C0002", 20102, 1)]
		[InlineData("MTS.SPOrderInputIXRIVEX", "btnBuy", "B", "HKF", "HSIF7", "C0002", 20103, 1)]
		[InlineData("MTS.SPOrderInputMY", "btnBuy", "B", "HKF", "HSIF7", "C0002", 20104, 1)]
		[InlineData("MTS.SPOrderInputSELVINEX", "btnBuy", "B", "HKF", "HSIF7", "C0002", 20105, 1)]
		[InlineData("MTS.SPOrderInputTORVITRA", "btnBuy", "B", "HKF", "HSIF7", "C0002", 20106, 1)]
		[InlineData("MTS.SPOrderInputZENTEDEX", "btnBuy", "B", "HKF", "HSIF7", "C0002", 20107, 1)]
		[InlineData("MTS.SPOrderInputAlgoSELVINEX", "btnBuy", "B", "HKF", "HSIF7", "C0002", 20108, 1)]
		public void orderPlacedFromTheInputScreenReachesTheEngine(string a_function, string a_button, string a_bs, string a_exchange, string a_product, string a_cacc, double a_price, int a_qty)
		{
			decimal l_price = (decimal)a_price;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				ViewOrderInput l_view = Assert.IsAssignableFrom<ViewOrderInput>(l_form.view);
				l_form.Show();
				l_view.setValue(a_bs, a_exchange, a_product, a_cacc, "L", l_price, a_qty, null, null, null, DateTime.MinValue);
				string l_name = (string)MTSClientInfo.getProductById(a_exchange + ":" + a_product)["name"];
				Assert.Contains(l_name, l_view.Controls.Find("lblProductName", true)[0].Text);
				((Button)l_view.Controls.Find(a_button, true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataRow l_placed = Assert.Single(caccOrders(a_cacc).Select("product_code = '" + a_product + "' and bs_flag = '" + a_bs + "' and qty = " + a_qty + " and price = " + l_price.ToString(System.Globalization.CultureInfo.InvariantCulture)));
			assertInTheOrderJournal((string)l_placed["order_id"]);
		}

		private static void assertInTheOrderJournal(string a_order_id)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderJournal");
			try
			{
				ViewOrderJournal l_journal = Assert.IsType<ViewOrderJournal>(l_form.view);
				l_journal.performTask((UITaskAction)field(l_journal, "tbRefresh"));
				ViewOrders l_orders = (ViewOrders)field(l_journal, "viewOrder");
				Assert.Single(l_orders.dataTable.Select("order_id = '" + a_order_id + "'"));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		private static object field(object a_object, string a_name)
		{
			for (Type l_type = a_object.GetType(); l_type != null; l_type = l_type.BaseType)
			{
				FieldInfo l_field = l_type.GetField(a_name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
				if (l_field != null)
				{
					return l_field.GetValue(a_object);
				}
			}
			throw new MissingFieldException(a_object.GetType().Name, a_name);
		}
		/// <summary>The Hong Kong futures ticket takes a future of its exchange, picked as a user picks the exchange and then the product, and buys it.</summary>
		[Fact]
		public void hongKongFuturesInputBuysAFutureOfItsExchange()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputHKF1");
			try
			{
				ViewOrderInputHKF1 l_view = Assert.IsType<ViewOrderInputHKF1>(l_form.view);
				l_form.Show();
				((lib.ui.control.UICombo)l_view.Controls.Find("txtExchange", true)[0]).Value = "HKF";
				obmeno.control.TextBoxProduct l_product = (obmeno.control.TextBoxProduct)l_view.Controls.Find("txtProduct", true)[0];
				// a product the exchange does not list keeps the user in the box
				l_product.Text = "00700";
				System.ComponentModel.CancelEventArgs l_leave = new System.ComponentModel.CancelEventArgs();
				typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_product, new object[] { l_leave });
				Assert.True(l_leave.Cancel);
				Assert.Null(l_product.productInfo);
				l_product.setProductCode("MHIF7");
				l_view.setValue("B", null, null, "C0004", "L", 20140m, 3m, null, null, null, DateTime.MinValue);
				Assert.Contains("Mini HSI Jan27", l_view.Controls.Find("lblProductName", true)[0].Text);
				((Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			assertInTheOrderJournal((string)Assert.Single(caccOrders("C0004").Select("product_code = 'MHIF7' and bs_flag = 'B' and qty = 3 and price = 20140"))["order_id"]);
		}

		/// <summary>The VELTEVEL 6 order input carries a price quote list of its own: a product entered there shows the stand-in's quote.</summary>
		[Fact]
		public void veltevel6QuoteListShowsThePriceOfTheProductEntered()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL6");
			try
			{
				ViewOrderInputVELTEVEL6 l_view = Assert.IsType<ViewOrderInputVELTEVEL6>(l_form.view);
				l_form.Show();
				ViewPriceQuoteList l_quotes = (ViewPriceQuoteList)l_view.Controls.Find("viewPQ", true)[0];
				l_quotes.setExchange("VELTEVEL");
				Control l_stock = (Control)typeof(ViewPriceQuoteList).GetField("txtStock", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_quotes);
				l_stock.Text = "1101";
				typeof(ViewPriceQuoteList).GetMethod("txtStock_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_quotes, new object[] { l_stock, new KeyEventArgs(Keys.Return) });
				DataTable l_table = (DataTable)typeof(ViewPriceQuoteList).GetField("tablePQ", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_quotes);
				DataRow l_row = Assert.Single(l_table.Select("product_id = 'VELTEVEL:1101'"));
				pump(() => !lib.util.Library.isEmpty(l_row["nominal"]));
				Assert.InRange(lib.util.Library.toDecimal(l_row["nominal"]), 30m, 43m);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The keyboard order inputs show their order fields once a side is taken for the product keyed in (the buy shortcut), then place from Save.</summary>
		[Theory]
		[InlineData("MTS.OrderInputVELTEVEL2", 36.55)]
		[InlineData("MTS.OrderInputVELTEVEL9", 36.6)]
		public void keyboardOrderInputPlacesAfterTheBuyShortcut(string a_function, double a_price)
		{
			decimal l_price = (decimal)a_price;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				ViewOrderInputVELTEVEL2 l_view = Assert.IsAssignableFrom<ViewOrderInputVELTEVEL2>(l_form.view);
				l_form.Show();
				Button l_save = (Button)l_view.Controls.Find("btnSave", true)[0];
				Assert.False(l_save.Visible);
				l_view.setValue(null, "VELTEVEL", "1101", "C0001", "L", -1m, 200m, null, null, null, DateTime.MinValue);
				typeof(ViewOrderInputVELTEVEL2).GetMethod("setScreen", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_view, new object[] { "B", l_price });
				Assert.True(l_save.Visible);
				l_save.PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Single(caccOrders("C0001").Select("product_code = '1101' and bs_flag = 'B' and qty = 200 and price = " + l_price.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}

		/// <summary>The shortcut help of the keyboard order input shows the clear-order-screen key (Escape unless the user set another).</summary>
		[Fact]
		public void keyboardOrderInputHelpShowsTheClearScreenKey()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL2");
			string l_shown = null;
			Timer l_user = new Timer();
			l_user.Interval = 200;
			l_user.Tick += delegate
			{
				foreach (Form l_open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
				{
					Control[] l_key = l_open.Controls.Find("keyClearScreen", true);
					if (l_key.Length > 0)
					{
						l_shown = l_key[0].Text;
						l_open.Close();
					}
				}
			};
			try
			{
				l_form.Show();
				Application.DoEvents();
				l_user.Start();
				((Button)l_form.view.Controls.Find("btnShortcutHelp", true)[0]).PerformClick();
				Assert.Equal(new KeysConverter().ConvertToString(Keys.Escape), l_shown);
			}
			finally
			{
				l_user.Dispose();
				l_form.Dispose();
			}
		}

		/// <summary>An order without a quantity is refused by the screen with its message and does not reach the engine.</summary>
		[Theory]
		[InlineData("MTS.OrderInputGlobal", "HKEX", "00700", 368.2)]
		[InlineData("MTS.SPOrderInputMY", "HKF", "HSIF7", 20111)]
		public void orderWithoutQuantityIsRefused(string a_function, string a_exchange, string a_product, double a_price)
		{
			decimal l_price = (decimal)a_price;
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				ViewOrderInput l_view = Assert.IsAssignableFrom<ViewOrderInput>(l_form.view);
				l_form.Show();
				l_view.setValue("B", a_exchange, a_product, "C0004", "L", l_price, 0m, null, null, null, DateTime.MinValue);
				AppException l_error = Assert.Throws<AppException>(() => ((Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick());
				Assert.StartsWith("Invalid Qty", l_error.Message);
			}
			finally
			{
				l_form.Dispose();
			}
			Assert.Empty(caccOrders("C0004").Select("product_code = '" + a_product + "' and bs_flag = 'B'"));
		}

		/// <summary>The client order group input splits the quantity over the group's accounts; placing asks for the allocation account that the system features leave unset.</summary>
		[Fact]
		public void clientOrderGroupInputAllocatesTheQuantityOverTheGroup()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputGlobalPAMM");
			try
			{
				ViewOrderInputGlobalPAMM l_view = Assert.IsType<ViewOrderInputGlobalPAMM>(l_form.view);
				l_form.Show();
				((obmeno.control.TextBoxClientOrderGroup)l_view.Controls.Find("txtClientOrderGroup", true)[0]).setClientOrderGroupCode("VIP");
				l_view.setValue("B", "HKEX", "00700", null, "L", 368.4m, 1000m, null, null, null, DateTime.MinValue);
				Control l_qty = (Control)typeof(ViewOrderInput).GetField("txtQty", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(l_view);
				typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_qty, new object[] { EventArgs.Empty });
				Janus.Windows.GridEX.GridEX l_grid = (Janus.Windows.GridEX.GridEX)l_view.Controls.Find("gridCaccAllocation", true)[0];
				Assert.Equal(2, l_grid.RowCount);
				Assert.Equal("C0001", l_grid.GetRow(0).Cells["client_acc_id"].Value);
				Assert.Equal(600, l_grid.GetRow(0).Cells["quantity"].Value);
				Assert.Equal(400, l_grid.GetRow(1).Cells["quantity"].Value);
				AppException l_error = Assert.Throws<AppException>(() => ((Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick());
				Assert.Contains("ClientOrderGroupOrderAllocationAccount", l_error.Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The option master lays out the series chosen: its future on top, then a row a strike with its call and put.</summary>
		[Fact]
		public void optionMasterListsTheStrikesOfTheSeries()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPOptionMaster");
			try
			{
				ViewSPOptionMaster l_view = Assert.IsType<ViewSPOptionMaster>(l_form.view);
				l_form.Show();
				// as the product dialog's choice of the HSI options of month 2701 does
				typeof(ViewSPOptionMaster).GetMethod("refreshOptionItems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(l_view, new object[] { "HKF", "HSI", "2701" });
				Assert.Equal(3, l_view.grid.Rows.Count);
				Assert.Equal("HSIF7", l_view.grid.Rows[0]["strike"].Value);
				Assert.Equal("20000", l_view.grid.Rows[1]["strike"].Value);
				Assert.Equal("20200", l_view.grid.Rows[2]["strike"].Value);
				Assert.Equal("HKF:HSI20200M7", ((OptionCalnoDorer)l_view.grid.Rows[2].DataObject).putProductId);
				Assert.Contains("Contract Size 50", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
