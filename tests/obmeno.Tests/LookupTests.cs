using obmeno.control;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Lookup lists read through the named query of their key, narrowed by their condition.</summary>
	public class LookupTests
	{
		[Fact]
		public void productTypeGroupPickerListsOnlyItsGroups()
		{
			TextBoxProductTypeGroup l_combo = new TextBoxProductTypeGroup();
			l_combo.initializeUI();
			Assert.Equal(2, ((System.Data.DataTable)l_combo.DataSource).Rows.Count);
			Assert.Equal("Futures", l_combo.getData("FUT_OPT", "text"));
		}
	}
}
