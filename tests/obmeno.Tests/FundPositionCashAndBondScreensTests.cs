using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The fund, position, order input, cash approval and bond screens, driven as a user does.</summary>
	public class FundPositionCashAndBondScreensTests
	{
		/// <summary>Fund Subscription, its amount reset to 0 by its Save: leaving the fee box and closing the screen ask for no minimum amount.</summary>
		[Fact]
		public void fundSubscriptionClosesAfterItsSave()
		{
			UIFunctionForm l_form = CashDeskFundAndBondTests.open("MTS.FundSubscription");
			try
			{
				CashDeskFundAndBondTests.type(l_form, "textBoxCacc", "c0001");
				CashDeskFundAndBondTests.type(l_form, "textBoxProductFund21", "ASIA01");
				CashDeskFundAndBondTests.type(l_form, "txtSubAmt", "12000");
				CashDeskFundAndBondTests.click(l_form, "btnCalc");
				CashDeskFundAndBondTests.click(l_form, "btnSave");
				CashDeskFundAndBondTests.type(l_form, "txtSubFee", "1.5");
				l_form.Close();
				Assert.True(l_form.IsDisposed);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Client Position: the account box emptied and left shows no error.</summary>
		[Fact]
		public void clientPositionTakesAnEmptiedAccountBox()
		{
			UIFunctionForm l_form = CashDeskFundAndBondTests.open("MTS.CaccPosition");
			try
			{
				CashDeskFundAndBondTests.type(l_form, "txtCacc", "C0002");
				int l_messages = TestSession.messages.Count;
				CashDeskFundAndBondTests.type(l_form, "txtCacc", "");
				Application.DoEvents();
				Assert.Equal(l_messages, TestSession.messages.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Order Input (QUARITIX 2) is reset by its send, so that a second Send does not send the order again.</summary>
		[Fact]
		public void quaritix2OrderInputIsResetBySend()
		{
			UIFunctionForm l_form = CashDeskFundAndBondTests.open("MTS.OrderInputQUARITIX2");
			try
			{
				((obmeno.ui.ViewOrderInput)l_form.view).setValue("B", "VELTEVEL", "1101", "C0002", "L", 35.35m, 100m, null, null, null, DateTime.MinValue);
				CashDeskFundAndBondTests.click(l_form, "btnSave");
				Assert.Single(ServerData.getTable("orders").Select("product_code = '1101' and price = 35.35"));
				Assert.Equal("", l_form.view.Controls.Find("txtCacc", true)[0].Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>The H Clients desks list the movements awaiting approval: one approved there leaves the list.</summary>
		[Theory]
		[InlineData("MTS.CashMoveDepositHClientApprovalWELREVIA", "Deposit")]
		[InlineData("MTS.CashMoveWithdrawHClientApprovalWELREVIA", "Withdraw")]
		public void hClientsDeskListsMovementsAwaitingApproval(string a_desk, string a_type)
		{
			new CashDeskFundAndBondTests().movementFiledOnCashMovementIsApprovedOnTheDesk(a_desk, a_type, 4322, 0);
		}

		/// <summary>Bond Order Amend: Update with the focus still in Order No writes the price typed, not the stored one.</summary>
		[Fact]
		public void bondOrderAmendUpdatesFromOrderNo()
		{
			UIFunctionForm l_form = CashDeskFundAndBondTests.open("MTS.OrderInputBond");
			string l_order_no;
			try
			{
				CashDeskFundAndBondTests.type(l_form, "txtProductBond", "HKGB5Y");
				CashDeskFundAndBondTests.type(l_form, "txtQty", "10000");
				CashDeskFundAndBondTests.type(l_form, "txtTradePriceClient", "101");
				CashDeskFundAndBondTests.click(l_form, "btnSave");
				l_order_no = l_form.view.Controls.Find("txtOrderNo", true)[0].Text;
			}
			finally
			{
				l_form.Dispose();
			}
			l_form = CashDeskFundAndBondTests.open("MTS.BondOrderAmend");
			try
			{
				CashDeskFundAndBondTests.type(l_form, "txtOrderNo", l_order_no);
				CashDeskFundAndBondTests.type(l_form, "txtPrice", "98");
				Assert.True(l_form.view.Controls.Find("txtOrderNo", true)[0].Focus());
				Assert.True(l_form.view.Controls.Find("btnUpdate", true)[0].Focus());
				CashDeskFundAndBondTests.click(l_form, "btnUpdate");
				Assert.Equal(98m, ServerData.getTable("bond_orders").Select("tran_id = '" + l_order_no + "'")[0]["price"]);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
