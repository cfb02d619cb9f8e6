using System.Data;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The VELTEVEL 4 order input, opened through the main window's function list.</summary>
	public class OrderInputVeltevel4Tests
	{
		/// <summary>The VELTEVEL 4 order input: its buy button turns a sell into a buy, which the stand-in's engine keeps.</summary>
		[Fact]
		public void veltevel4OrderInputBuysAfterItsBuyButton()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInputVELTEVEL4");
			try
			{
				ViewOrderInputVELTEVEL4 l_view = Assert.IsType<ViewOrderInputVELTEVEL4>(l_form.view);
				l_form.Show();
				l_view.setValue("S", "VELTEVEL", "1101", "C0001", "L", 36.4m, 700m, null, null, null, System.DateTime.MinValue);
				((System.Windows.Forms.Button)l_view.Controls.Find("btnBuy", true)[0]).PerformClick();
				((System.Windows.Forms.Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			DataTable l_orders = ((obmeno.order.ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine)).getCaccOrders("C0001");
			Assert.Single(l_orders.Select("product_code = '1101' and bs_flag = 'B' and qty = 700 and price = 36.4"));
		}
	}
}
