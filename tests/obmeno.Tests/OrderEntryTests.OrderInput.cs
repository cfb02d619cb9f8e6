using System;
using System.Data;
using System.Windows.Forms;
using lib.service;
using lib.ui.form;
using obmeno.exception;
using obmeno.info;
using obmeno.order;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order input screen, sending to the stand-in's trading engine (with ViewOrderInput in the build).</summary>
	public partial class OrderEntryTests
	{
		private static DataTable send(string a_bs, string a_cacc, string a_product, decimal a_price, decimal a_qty)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.OrderInput");
			try
			{
				ViewOrderInput l_view = (ViewOrderInput)l_form.view;
				l_form.Show();
				l_view.setValue(a_bs, "HKEX", a_product, a_cacc, "L", a_price, a_qty, null, null, null, DateTime.MinValue);
				((Button)l_view.Controls.Find("btnSave", true)[0]).PerformClick();
			}
			finally
			{
				l_form.Dispose();
			}
			return ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders(a_cacc);
		}

		[Fact]
		public void orderSentFromTheInputScreenIsStoredByTheEngine()
		{
			DataTable l_orders = send("B", "C0001", "00700", 368.2m, 100m);
			DataRow[] l_sent = l_orders.Select("product_code = '00700' and bs_flag = 'B' and qty = 100 and price = 368.2");
			Assert.Single(l_sent);
		}

		[Fact]
		public void sellBeyondThePositionIsRefusedAndNotStored()
		{
			Assert.Throws<CreditCheckerException>(() => send("S", "C0003", "00005", 62.5m, 400m));
			TestSession.mainForm();
			DataTable l_orders = ((ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine)).getCaccOrders("C0003");
			Assert.Empty(l_orders.Select("product_code = '00005' and bs_flag = 'S' and qty = 400"));
		}
	}
}
