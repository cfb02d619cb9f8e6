using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Issue 52: faults met from the menu that the reviewed mends take away (AE Group Monitor).</summary>
	public class Mends528Tests
	{
		/// <summary>AE Group Monitor: closing the screen stops its 30-second refresh timer.</summary>
		[Fact]
		public void aeGroupMonitorStopsRefreshingWhenClosed()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.AEGroupMonitor");
			Timer l_timer = (Timer)FrameworkFaultsTests.field(l_form.view, "timer");
			Assert.True(l_timer.Enabled);
			l_form.Close();
			Application.DoEvents();
			Assert.False(l_timer.Enabled);
		}
	}
}
