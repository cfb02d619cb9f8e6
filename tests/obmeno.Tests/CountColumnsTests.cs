using lib.ui.control;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Portfolio and Margin and Risk screens, opened from the function list and used as a user does.</summary>
	public class CountColumnsTests
	{
		/// <summary>Product Position Summary (CONVOY) and Margin Call Journal: the count columns show a text, not their key.</summary>
		[Theory]
		[InlineData("MTS.ProductPositionSummaryCONVOY", "gridData", "cacc_count", "No. of Accounts")]
		[InlineData("MTS.MarginCallJournal", "gridCacc", "margin_call_cnt", "Margin Call Count")]
		public void countColumnsShowTheirTexts(string a_function, string a_grid, string a_column, string a_text)
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open(a_function);
			try
			{
				UIGrid l_grid = (UIGrid)l_form.view.Controls.Find(a_grid, true)[0];
				Assert.Equal(a_text, l_grid.RootTable.Columns[a_column].Caption);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
