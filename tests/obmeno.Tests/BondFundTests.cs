using System;
using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The fund order screens, opened through the main window's function list.</summary>
	public class BondFundTests
	{
		[Fact]
		public void fundOrderJournalShowsItsOrderGrid()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.FundOrderJournal");
			try
			{
				ViewFundOrderJournal l_view = Assert.IsType<ViewFundOrderJournal>(l_form.view);
				Assert.Equal("Fund Orders", l_view.Text);
				ViewFundOrders l_orders = Assert.Single(l_view.Controls.Find("viewFundOrders", false)) as ViewFundOrders;
				Assert.NotNull(l_orders);
				Assert.NotNull(l_orders.grid);
				Assert.Equal("0", l_view.getMiscSettings());
			}
			finally
			{
				l_form.Dispose();
			}
		}

		[Theory]
		[InlineData("MTS.FundOrderAmend", typeof(ViewFundOrderAmend))]
		[InlineData("MTS.FundOrderCancel", typeof(ViewFundOrderCancel))]
		[InlineData("MTS.FundOrderUpdate", typeof(ViewFundOrderUpdate))]
		[InlineData("MTS.FundOrderEnquiry", typeof(ViewFundOrderEnquiry))]
		[InlineData("MTS.FundOrderAmendSwitching", typeof(ViewFundOrderAmendSwitching))]
		[InlineData("MTS.FundOrderCancelSwitching", typeof(ViewFundOrderCancelSwitching))]
		[InlineData("MTS.FundOrderUpdateSwitching", typeof(ViewFundOrderUpdateSwitching))]
		[InlineData("MTS.FundOrderEnquirySwitching", typeof(ViewFundOrderEnquirySwitching))]
		[InlineData("MTS.FundConfirmation", typeof(ViewFundConfirmation))]
		[InlineData("MTS.FundSwitchConfirmation", typeof(ViewFundSwitchConfirmation))]
		public void fundOrderScreenOpensFromItsFunction(string a_function, Type a_view)
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm(a_function);
			try
			{
				Assert.IsType(a_view, l_form.view);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
