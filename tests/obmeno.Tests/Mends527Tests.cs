using System.Windows.Forms;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Issue 52: faults met from the menu that the reviewed mends take away (Cash Movement Approval).</summary>
	public class Mends527Tests
	{
		/// <summary>Cash Movement Approval: closing the screen stops its one-second timer, which no longer holds the closed screen.</summary>
		[Fact]
		public void cashMoveApprovalStopsItsTimerWhenClosed()
		{
			UIFunctionForm l_form = FrameworkFaultsTests.open("MTS.CashMoveApproval");
			Timer l_timer = (Timer)FrameworkFaultsTests.field(l_form.view, "timer");
			Assert.True(l_timer.Enabled);
			l_form.Close();
			l_form.Dispose();
			Assert.False(l_timer.Enabled);
		}
	}
}
