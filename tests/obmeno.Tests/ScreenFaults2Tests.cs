using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.server;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Faults of issue 32 seen by use on the fund, position, order input, cash approval and bond screens, driven as a user does.</summary>
	public class ScreenFaults2Tests
	{
		/// <summary>Fund Subscription, its amount reset to 0 by its Save: leaving the fee box and closing the screen ask for no minimum amount.</summary>
		[Fact]
		public void fundSubscriptionClosesAfterItsSave()
		{
			UIFunctionForm l_form = CashFundHollowTests.open("MTS.FundSubscription");
			try
			{
				CashFundHollowTests.type(l_form, "textBoxCacc", "c0001");
				CashFundHollowTests.type(l_form, "textBoxProductFund21", "ASIA01");
				CashFundHollowTests.type(l_form, "txtSubAmt", "12000");
				CashFundHollowTests.click(l_form, "btnCalc");
				CashFundHollowTests.click(l_form, "btnSave");
				CashFundHollowTests.type(l_form, "txtSubFee", "1.5");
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
			UIFunctionForm l_form = CashFundHollowTests.open("MTS.CaccPosition");
			try
			{
				CashFundHollowTests.type(l_form, "txtCacc", "C0002");
				int l_messages = TestSession.messages.Count;
				CashFundHollowTests.type(l_form, "txtCacc", "");
				Application.DoEvents();
				Assert.Equal(l_messages, TestSession.messages.Count);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
