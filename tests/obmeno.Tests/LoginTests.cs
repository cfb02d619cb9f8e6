using System;
using System.Windows.Forms;
using lib.info;
using lib.ui.appform;
using obmeno.ui;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace obmeno.Tests
{
	/// <summary>The start as Main joins it: GTSLiteClientStartup shows ViewLogin, which logs in against the stand-in.</summary>
	public class LoginTests
	{
		/// <summary>Runs the start-up; when the login form shows, enters the user and password and presses Login.</summary>
		internal class TypingStartup : GTSLiteClientStartup
		{
			private string m_user, m_password;
			public string message;

			public TypingStartup(string a_user, string a_password)
			{
				m_user = a_user;
				m_password = a_password;
			}

			protected override ViewLogin getLoginForm()
			{
				ViewLogin l_form = base.getLoginForm();
				l_form.Shown += delegate (object sender, EventArgs e)
				{
					l_form.Controls["txtUser"].Text = m_user;
					l_form.Controls["txtPassword"].Text = m_password;
					((Button)l_form.Controls["btnLogin"]).PerformClick();
					message = l_form.Controls["lblMessage"].Text;
					if (l_form.Visible)
					{
						l_form.Close();
					}
				};
				return l_form;
			}
		}

		[Fact]
		public void wrongPasswordIsRefusedOnTheForm()
		{
			lib.security.SecuritySession l_before = AppInfo.CurrentSecuritySession;
			TypingStartup l_startup = new TypingStartup("demo", "wrong");
			l_startup.startup();
			Assert.Equal("Invalid user or password", l_startup.message);
			Assert.Same(l_before, AppInfo.CurrentSecuritySession);
		}

		[Fact]
		public void rightPasswordOpensTheMainWindow()
		{
			MainForm l_main = Assert.IsType<MainForm>(TestSession.mainForm());
			Assert.Equal("demo", AppInfo.CurrentSecuritySession.user_code);
			Assert.Contains("demo@DEMO", l_main.Text);
			Assert.True(l_main.MainMenuStrip.Items.Count > 1);
			Assert.True(l_main.Visible);
			// every function group's menu can be reached inside the window
			foreach (System.Windows.Forms.ToolStripItem l_menu in l_main.MainMenuStrip.Items)
			{
				Assert.True(l_menu.Placement == System.Windows.Forms.ToolStripItemPlacement.Main && l_menu.Bounds.Right <= l_main.MainMenuStrip.Width, l_menu.Text + " is not shown in the menu bar");
			}
		}

		[Fact]
		public void mainWindowConfiguresItsQuoteConnectorsFromTheSettings()
		{
			MainForm l_main = (MainForm)TestSession.mainForm();
			Assert.Equal("127.0.0.1", l_main.priceQuoteConnector.hostName);
			Assert.Equal(ClientInfo.getSetting("PortQuoteDistribution"), l_main.priceQuoteConnector.portNo.ToString());
			Assert.Equal(ClientInfo.getSetting("PortMarketDepthQuote"), l_main.marketDepthQuoteConnector.portNo.ToString());
			Assert.True(l_main.socketConnector.isConnected());
		}

		[Fact]
		public void functionWithoutRightIsRefusedWithAMessage()
		{
			UIMainForm l_main = TestSession.mainForm();
			Assert.Null(l_main.getFunctionAccessAction("MTS.SetupClientAccDeleteCalls"));
			Assert.Throws<UnauthorizedAccessException>(() => l_main.checkFunctionAccess("MTS.SetupClientAccDeleteCalls"));
			int l_shown = TestSession.messages.Count;
			l_main.startFunction("MTS.SetupClientAccDeleteCalls");
			Assert.Contains("You have no right to the function MTS.SetupClientAccDeleteCalls", TestSession.messages[l_shown]);
		}

		[Fact]
		public void unknownUserIsRefused()
		{
			TypingStartup l_startup = new TypingStartup("nobody", "demo123");
			l_startup.startup();
			Assert.Equal("Invalid user or password", l_startup.message);
		}
	}
}
