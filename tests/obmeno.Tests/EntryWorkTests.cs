using System;
using System.Data;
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
	public class EntryWorkTests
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
		[InlineData("MTS.OrderInputGlobal", "btnBuy", "B", "HKEX", "00700", "C0003", 368.6, 100)]
		[InlineData("MTS.OrderInputGlobalBuy", "btnBuy", "B", "HKEX", "00700", "C0003", 368.8, 100)]
		[InlineData("MTS.OrderInputGlobalSell", "btnSell", "S", "HKEX", "00700", "C0001", 369, 100)]
		[InlineData("MTS.OrderInputGlobalDRABETEC", "btnBuy", "B", "HKEX", "00941", "C0003", 71.1, 500)]
		[InlineData("MTS.OrderInputGlobal4", "btnBuy", "B", "HKEX", "00941", "C0003", 71.15, 500)]
		[InlineData("MTS.OrderInputGlobal1", "btnSave", "B", "HKEX", "00941", "C0003", 71.2, 500)]
		[InlineData("MTS.OrderInputGlobal2", "btnBuy", "B", "HKEX", "00941", "C0003", 71.25, 500)]
		[InlineData("MTS.OrderInputGlobalGARVANEX", "btnBuy", "B", "HKEX", "00941", "C0003", 71.3, 500)]
		[InlineData("MTS.OrderInputVELTEVEL1", "btnSave", "B", "VELTEVEL", "1101", "C0003", 36.1, 1000)]
		[InlineData("MTS.OrderInputVELTEVEL1b", "btnSave", "B", "VELTEVEL", "1101", "C0003", 36.15, 1000)]
		[InlineData("MTS.OrderInputVELTEVEL3", "btnBuy", "B", "VELTEVEL", "1101", "C0003", 36.2, 1000)]
		[InlineData("MTS.OrderInputVELTEVEL4", "btnSave", "B", "VELTEVEL", "1101", "C0003", 36.25, 1000)]
		[InlineData("MTS.OrderInputVELTEVEL6", "btnSave", "B", "VELTEVEL", "1101", "C0003", 36.3, 1000)]
		[InlineData("MTS.OrderInputVELTEVEL7", "btnSave", "B", "VELTEVEL", "1101", "C0003", 36.35, 1000)]
		[InlineData("MTS.OrderInputVELTEVEL7QUABEVIK", "btnSave", "B", "VELTEVEL", "1101", "C0003", 36.4, 1000)]
		[InlineData("MTS.OrderInputVELTEVELShortSell", "btnSave", "B", "VELTEVEL", "1101", "C0003", 36.45, 1000)]
		[InlineData("MTS.OrderInputVELTEVELStressTest", "btnSave", "B", "VELTEVEL", "1101", "C0003", 36.5, 1000)]
		[InlineData("MTS.SPOrderInputCYVEVEX", "btnBuy", "B", "HKFE", "HSIF7", "C0003", 20101, 1)]
		[InlineData("MTS.SPOrderInputDORMELIA", "btnBuy", "B", "HKFE", "HSIF7", "C0003", 20102, 1)]
		[InlineData("MTS.SPOrderInputIXRIVEX", "btnBuy", "B", "HKFE", "HSIF7", "C0003", 20103, 1)]
		[InlineData("MTS.SPOrderInputMY", "btnBuy", "B", "HKFE", "HSIF7", "C0003", 20104, 1)]
		[InlineData("MTS.SPOrderInputSELVINEX", "btnBuy", "B", "HKFE", "HSIF7", "C0003", 20105, 1)]
		[InlineData("MTS.SPOrderInputTORVITRA", "btnBuy", "B", "HKFE", "HSIF7", "C0003", 20106, 1)]
		[InlineData("MTS.SPOrderInputZENTEDEX", "btnBuy", "B", "HKFE", "HSIF7", "C0003", 20107, 1)]
		[InlineData("MTS.SPOrderInputAlgoSELVINEX", "btnBuy", "B", "HKFE", "HSIF7", "C0003", 20108, 1)]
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
			Assert.Single(caccOrders(a_cacc).Select("product_code = '" + a_product + "' and bs_flag = '" + a_bs + "' and qty = " + a_qty + " and price = " + l_price.ToString(System.Globalization.CultureInfo.InvariantCulture)));
		}
	}
}
