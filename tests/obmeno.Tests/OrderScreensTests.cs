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
	}
}
