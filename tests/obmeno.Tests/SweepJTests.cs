using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Portfolio and Margin and Risk screens, opened from the function list and used as a user does.</summary>
	public class SweepJTests
	{
		/// <summary>Product Position Summary (CONVOY): the column of the number of accounts shows a text, not its key.</summary>
		[Fact]
		public void convoyPositionSummaryNamesItsAccountCountColumn()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.ProductPositionSummaryCONVOY");
			try
			{
				UIGrid l_grid = (UIGrid)l_form.view.Controls.Find("gridData", true)[0];
				Assert.Equal("No. of Accounts", l_grid.RootTable.Columns["cacc_count"].Caption);
			}
			finally
			{
				l_form.Dispose();
			}
		}

		/// <summary>Margin Call Journal: the column of the number of calls sent shows a text, not its key.</summary>
		[Fact]
		public void marginCallJournalNamesItsCallCountColumn()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.MarginCallJournal");
			try
			{
				UIGrid l_grid = (UIGrid)l_form.view.Controls.Find("gridCacc", true)[0];
				Assert.Equal("Margin Call Count", l_grid.RootTable.Columns["margin_call_cnt"].Caption);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
