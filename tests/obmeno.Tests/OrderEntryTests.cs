using lib.ui.form;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The order entry and futures and options screens, opened through the main window's function list.</summary>
	public partial class OrderEntryTests
	{
		[Fact]
		public void spTradeJournalOpensFromItsFunction()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("MTS.SPTradeJournal");
			try
			{
				Assert.IsType<ViewSPTradeJournal>(l_form.view);
				Assert.Equal("SP Trade Journal", l_form.Text);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
