using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using lib.service;
using lib.streaming;
using lib.ui.util;
using lib.util;

namespace lib.ui.appform
{
	/// <summary>
	/// The main window of the client: the menu of the user's functions, the status bar, the server clock
	/// and the streaming socket that the screens' broadcast receivers share.
	/// </summary>
	public class UIMainForm : Form
	{
		public static UIMainForm activeMainForm;

		public SocketConnector socketConnector = new SocketConnector();
		public ServerClock serverClock = new ServerClock();

		protected MenuStrip mainMenu = new MenuStrip();
		protected StatusStrip statusBar = new StatusStrip();
		protected ToolStripStatusLabel lblUser = new ToolStripStatusLabel();
		protected ToolStripStatusLabel lblMessage = new ToolStripStatusLabel();
		protected ToolStripStatusLabel lblServerTime = new ToolStripStatusLabel();
		private Timer m_clockTimer = new Timer();

		/// <summary>The user's functions: function_code, caption, group_code, class_name, access_action.</summary>
		protected DataTable functions;

		public UIMainForm()
		{
			IsMdiContainer = true;
			lblMessage.Spring = true;
			lblMessage.TextAlign = ContentAlignment.MiddleLeft;
			statusBar.Items.AddRange(new ToolStripItem[] { lblUser, lblMessage, lblServerTime });
			Controls.Add(statusBar);
			Controls.Add(mainMenu);
			MainMenuStrip = mainMenu;
			m_clockTimer.Interval = 1000;
			m_clockTimer.Tick += delegate (object sender, EventArgs e) { lblServerTime.Text = serverClock.getServerTime().ToString("yyyy/MM/dd HH:mm:ss"); };
		}

		/// <summary>Sets the window up for the logged-on user: title, status bar, clock, menu and the streaming socket.</summary>
		public virtual void initForm(object a_preload_cache)
		{
			Text = ClientInfo.msg("App.Title") + " - " + ClientInfo.CurrentLogonUser + "@" + AppInfo.CurrentSecuritySession.site_id;
			lblUser.Text = ClientInfo.CurrentLogonUser + " / " + AppInfo.CurrentSecuritySession.site_id;
			serverClock.synchronize();
			m_clockTimer.Start();

			ISecurityService l_security = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
			functions = l_security.getUserFunctions();
			buildMenu();

			socketConnector.parentControl = this;
			lib.net.HostInfo l_host = ClientInfo.getConnectHost("BROADCAST");
			if (!Library.isEmpty(l_host.serverName))
			{
				socketConnector.hostName = l_host.serverName;
			}
			socketConnector.portNo = l_host.servicePort;
		}

		/// <summary>One menu a function group, one entry a function, in the order of the list.</summary>
		protected virtual void buildMenu()
		{
			mainMenu.Items.Clear();
			ToolStripMenuItem l_system = new ToolStripMenuItem(ClientInfo.msg("Menu.System"));
			l_system.DropDownItems.Add(ClientInfo.msg("Menu.Logout"), null, delegate (object sender, EventArgs e) { Close(); });
			mainMenu.Items.Add(l_system);
			Dictionary<string, ToolStripMenuItem> l_groups = new Dictionary<string, ToolStripMenuItem>();
			foreach (DataRow l_row in functions.Rows)
			{
				string l_group = Library.toString(l_row["group_code"]);
				ToolStripMenuItem l_menu;
				if (!l_groups.TryGetValue(l_group, out l_menu))
				{
					l_menu = new ToolStripMenuItem(ClientInfo.msg("Menu." + l_group));
					l_groups[l_group] = l_menu;
					mainMenu.Items.Add(l_menu);
				}
				string l_code = Library.toString(l_row["function_code"]);
				ToolStripMenuItem l_item = new ToolStripMenuItem(Library.toString(l_row["caption"]));
				l_item.Name = l_code;
				l_item.Click += delegate (object sender, EventArgs e) { startFunction(l_code); };
				l_menu.DropDownItems.Add(l_item);
			}
		}

		/// <summary>Opens the screen of a function.</summary>
		public virtual void startFunction(string a_functionCode)
		{
			try
			{
				DataRow l_function = findFunction(a_functionCode);
				if (l_function == null)
				{
					throw new UnauthorizedAccessException(ClientInfo.msg("Msg.NoFunctionAccess", a_functionCode));
				}
				Type l_type = Library.getType(Library.toString(l_function["class_name"]));
				Form l_form = (Form)Activator.CreateInstance(l_type);
				l_form.Text = Library.toString(l_function["caption"]);
				showForm(l_form);
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		protected DataRow findFunction(string a_functionCode)
		{
			if (functions == null)
			{
				return null;
			}
			foreach (DataRow l_row in functions.Rows)
			{
				if (Library.toString(l_row["function_code"]) == a_functionCode)
				{
					return l_row;
				}
			}
			return null;
		}

		public void showForm(Form a_form)
		{
			if (!a_form.TopLevel)
			{
				return;
			}
			a_form.MdiParent = this;
			a_form.Show();
			a_form.Activate();
		}

		public void addAlertMsg(string a_message)
		{
			lblMessage.Text = a_message;
		}

		public void activateMainForm()
		{
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Maximized;
			}
			Activate();
		}

		/// <summary>Ends the session on the server and closes the streaming socket.</summary>
		protected virtual void logout()
		{
			m_clockTimer.Stop();
			socketConnector.Dispose();
			try
			{
				ISecurityService l_security = (ISecurityService)ObjectRepository.getServerService(ServiceNames.SECURITY);
				l_security.logout(AppInfo.CurrentSecuritySession.site_id, AppInfo.CurrentSecuritySession.session_id);
			}
			catch (Exception ex)
			{
				Library.debugOut(this, ex);
			}
			if (activeMainForm == this)
			{
				activeMainForm = null;
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			logout();
			base.OnFormClosed(e);
		}
	}
}
