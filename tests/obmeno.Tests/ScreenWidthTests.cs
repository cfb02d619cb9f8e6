using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Screens opened from the menu wide enough for their controls.</summary>
	public class ScreenWidthTests
	{
		/// <summary>Stock Withdrawal Requests and Cash Deposit Approval (WELREVIA) open wide enough for their box and buttons to stand on one row.</summary>
		[Theory]
		[InlineData("MTS.ProductWithdraw", "txtCaccID", "btnOK")]
		[InlineData("MTS.CashMoveDepositApprovalWELREVIA", "btnRefresh", "btnReject")]
		public void screenOpensWideEnoughForItsControls(string a_function, string a_first, string a_last)
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open(a_function);
			try
			{
				Control l_first = (Control)FrameworkFaultsTests.field(l_form.view, a_first);
				Control l_last = (Control)FrameworkFaultsTests.field(l_form.view, a_last);
				Assert.Equal(l_first.Top, l_last.Top);
				Assert.True(l_last.Right <= l_form.view.ClientSize.Width, l_last.Right + " > " + l_form.view.ClientSize.Width);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>VCM Book (Market Data) opens as wide as the list of triggers it hosts.</summary>
		[Fact]
		public void vcmBookOpensAsWideAsItsList()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.VcmBook");
			try
			{
				Control l_list = (Control)FrameworkFaultsTests.field(FrameworkFaultsTests.field(l_form.view, "viewVcm"), "gridData");
				Assert.True(l_form.view.ClientSize.Width >= 440, l_form.view.ClientSize.Width + " < 440");
				Assert.True(l_list.Width >= 440, l_list.Width + " < 440");
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
