using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.form;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Users and AEs > Users: the approval level combo of the user opened.</summary>
	public class UserApprovalLevelTests
	{
		private static ComboBox openDemo(out UIFunctionForm a_form)
		{
			a_form = FrameworkFaultsTests.open("MTS.User");
			UIControlFormView l_view = (UIControlFormView)a_form.view;
			Control l_code = (Control)FrameworkFaultsTests.field(l_view, "txtUserCode");
			l_code.Focus();
			l_code.Text = "demo";
			l_view.performTask(l_view.tbOpen);
			Application.DoEvents();
			return (ComboBox)FrameworkFaultsTests.field(l_view, "uiCombo1");
		}

		/// <summary>demo's level (L2) shows in the combo, and a level picked there with the keys and saved shows when demo is opened again.</summary>
		[Fact]
		public void theUsersApprovalLevelShowsAndAPickedOneIsKept()
		{
			UIFunctionForm l_form = null;
			try
			{
				ComboBox l_level = openDemo(out l_form);
				Assert.Equal("Supervisor", l_level.Text);
				FrameworkFaultsTests.pressKey(l_level, Keys.Up);
				((UIControlFormView)l_form.view).performTask(((UIControlFormView)l_form.view).tbSave);
				l_form.Dispose();
				Assert.Equal("Dealer", openDemo(out l_form).Text);
			}
			finally
			{
				l_form.Dispose();
				obmeno.server.ServerData.getTable("user_mts_info").Select("user_code = 'demo'")[0]["approval_level"] = "L2";
			}
		}
	}
}
