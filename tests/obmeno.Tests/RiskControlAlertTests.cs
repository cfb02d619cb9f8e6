using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The portfolio, margin, IPO and bond screens, opened from the main window's functions.</summary>
	public class RiskControlAlertTests
	{
		[Fact]
		public void riskControlAlertMessageOffersTheAlertTypesInTheUsersLanguage()
		{
			UIFunctionForm l_form = TestSession.mainForm().getFunctionForm("V2510");
			try
			{
				Assert.Equal("obmeno.ui.client.braravex.ViewRiskControlAlertMessage", l_form.view.GetType().FullName);
				ComboBox l_types = (ComboBox)l_form.view.Controls.Find("comboAlertType", true)[0];
				Assert.Equal(3, l_types.Items.Count);
				Assert.Equal("Start of Day", ((GridEXValueListItem)l_types.Items[1]).Text);
				Assert.Equal("SOD", ((GridEXValueListItem)l_types.Items[1]).Value);
				l_types.SelectedIndex = 2;
				Assert.Equal("End of Day", l_types.Text);
				GridEX l_grid = (GridEX)l_form.view.Controls.Find("gridAlert", true)[0];
				Assert.Equal("Alert Message", l_grid.RootTable.Columns[0].Caption);
			}
			finally
			{
				l_form.Dispose();
			}
		}
	}
}
