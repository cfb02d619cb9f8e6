using System.Windows.Forms;
using lib.ui.form;
using obmeno.ui.sp;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Issue 52: faults met from the menu that the reviewed mends take away (SP Option Master).</summary>
	public class Mends521Tests
	{
		/// <summary>SP Option Master, Window Mode > Advanced: the put side shows the same bid/ask columns as the call side.</summary>
		[Fact]
		public void optionMasterAdvancedModeShowsTheSameColumnsOnBothSides()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.SPOptionMaster");
			try
			{
				ViewSPOptionMaster l_view = Assert.IsType<ViewSPOptionMaster>(l_form.view);
				((MenuItem)FrameworkFaultsTests.field(l_view, "menuAdvancedMode")).PerformClick();
				foreach (string l_column in new string[] { "bid_v", "ask_v", "bid", "ask" })
				{
					Assert.Equal(l_view.grid.Headers[0][l_column + "_c"].VisibleIndex >= 0, l_view.grid.Headers[0][l_column + "_p"].VisibleIndex >= 0);
				}
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
