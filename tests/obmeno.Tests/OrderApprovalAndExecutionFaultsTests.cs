using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Order approval and execution met by use: a buy over the cash confirmed, an unknown order at Order Execution, an exchange report beyond the order.</summary>
	public class OrderApprovalAndExecutionFaultsTests
	{
		/// <summary>A buy from BSS Trades over the account's cash, confirmed, waits for approval (the self-approval step reads the user's approval level).</summary>
		[Fact]
		public void aBuyOverTheCashConfirmedWaitsForApproval()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BSSTrades");
			try
			{
				int l_messages = TestSession.messages.Count;
				NotFoundAndBssTests.type(l_form.view, "txtCacc", "C0004");
				NotFoundAndBssTests.type(l_form.view, "txtProduct", "00005");
				NotFoundAndBssTests.type(l_form.view, "txtPrice", "60.5");
				NotFoundAndBssTests.type(l_form.view, "txtQty", "1200");
				NotFoundAndBssTests.type(l_form.view, "txtBroker", "2207");
				((Button)l_form.view.Controls.Find("btnSave", true)[0]).PerformClick();
				Assert.DoesNotContain("APPROVAL_LEVEL", FrameworkFaultsTests.newMessages(l_messages));
				Assert.Contains("Send it for approval?", FrameworkFaultsTests.newMessages(l_messages));
				Assert.Single(obmeno.server.ServerData.getTable("orders").Select("client_acc_code = 'C0004' and qty = 1200 and order_status = 'W'"));
			}
			finally
			{
				l_form.Dispose();
				TestSession.cancelOutstanding("client_acc_code = 'C0004' and qty = 1200");
			}
		}

		/// <summary>Order Execution tells an order number that names no order as not found.</summary>
		[Fact]
		public void orderExecutionTellsAnUnknownOrderIsNotFound()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderExecution");
			try
			{
				int l_messages = TestSession.messages.Count;
				NotFoundAndBssTests.type(l_form.view, "txtOrderNo", "999999");
				Assert.Contains("999999 is not found.", FrameworkFaultsTests.newMessages(l_messages));
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Process (Demo)'s Exchange Status with a filled qty beyond the order's outstanding qty is refused and fills nothing.</summary>
		[Fact]
		public void exchangeStatusBeyondTheOrderIsRefused()
		{
			string l_no = OrderFlowFaultsTests.placeOrder("C0002", "00005", 60m, 400m);
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.OrderProcessDemo");
			try
			{
				NotFoundAndBssTests.type(l_form.view, "txtOrder", l_no);
				NotFoundAndBssTests.type(l_form.view, "txtPrice", "60");
				NotFoundAndBssTests.type(l_form.view, "txtQty", "800");
				Assert.Throws<lib.exception.AppException>(() => ((Button)l_form.view.Controls.Find("btnExStatus", true)[0]).PerformClick());
				Assert.Equal(0m, obmeno.server.ServerData.getTable("orders").Select("order_no = '" + l_no + "'")[0]["exec_qty"]);
			}
			finally
			{
				l_form.Dispose();
				TestSession.cancelOutstanding("order_no = '" + l_no + "'");
			}
		}
	}
}
