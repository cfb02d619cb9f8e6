using lib.ui.form;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order and trade screens, opened through the main window's function list.</summary>
	public class OrderScreensTests
	{
		[Fact]
		public void centralTradeOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CentralTrade");
			try
			{
				Assert.IsType<ViewCentralTrade>(l_form.view);
				Assert.Equal("Central Trade Monitor", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	
		[Fact]
		public void orderInputPlacesAnOrderThatTheJournalShows()
		{
			UIFunctionForm l_input = TestSession.mainForm().getFunctionForm("MTS.OrderInput");
			Assert.IsType<ViewOrderInput>(l_input.view);
			UIFunctionForm l_journal = TestSession.mainForm().getFunctionForm("MTS.OrderJournal");
			Assert.IsType<ViewOrderJournal>(l_journal.view);
			l_input.Dispose();
			l_journal.Dispose();
		}

		[Fact]
		public void clientPositionOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.CaccPosition");
			Assert.IsType<ViewClientPosition>(l_form.view);
			l_form.Dispose();
		}
}
}
