using System.Windows.Forms;
using obmeno.ui;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The pages of the client position screen, filled from the back end's account tables.</summary>
	public class PortfolioTests
	{
		[Fact]
		public void accountPageShowsTheAccountAndClearsOnNull()
		{
			TestSession.mainForm();
			ViewClientAccInfo l_view = new ViewClientAccInfo();
			l_view.retrieveClientAcc("C0002");
			Control l_name = l_view.Controls.Find("txtName", true)[0];
			Assert.Equal("Wong Siu Ming", l_name.Text);
			Assert.Equal("MARGIN", l_view.Controls.Find("txtAccType", true)[0].Text);
			l_view.retrieveClientAcc(null);
			Assert.Equal("", l_name.Text);
		}
	}
}
