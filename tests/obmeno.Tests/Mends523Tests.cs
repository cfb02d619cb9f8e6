using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Issue 52: faults met from the menu that the reviewed mends take away (BSS Cross Device).</summary>
	public class Mends523Tests
	{
		/// <summary>BSS Cross Device: Retrieve and Bulk Cancel with a stock code that names no product tell that the product is not found.</summary>
		[Fact]
		public void bssCrossDeviceTellsAnUnknownStockIsNotFound()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.BSSCrossDevice");
			try
			{
				((Control)FrameworkFaultsTests.field(l_form.view, "txtOG")).Text = "BSS1";
				NotFoundAndBssTests.type(l_form.view, "txtStock", "99999");
				Button l_retrieve = (Button)FrameworkFaultsTests.field(l_form.view, "btnRetrieveOrder");
				Assert.Equal("Product is not found.", Assert.Throws<lib.exception.AppException>(() => l_retrieve.PerformClick()).Message);
				NotFoundAndBssTests.type(l_form.view, "txtBulkStock", "99999");
				Button l_bulkCancel = (Button)FrameworkFaultsTests.field(l_form.view, "btnBulkCancel");
				Assert.Equal("Product is not found.", Assert.Throws<lib.exception.AppException>(() => l_bulkCancel.PerformClick()).Message);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
