using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.info;
using lib.service;
using lib.streaming;
using lib.ui.control;
using lib.ui.form;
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
			// the menus of all the function groups wrap onto more rows rather than run past the window's edge
			mainMenu.LayoutStyle = ToolStripLayoutStyle.Flow;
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
			l_groups["System"] = l_system;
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

		#region functions
		/// <summary>Opens the screen of a function in its window; a function the user has no right to is refused with a message.</summary>
		public virtual void startFunction(string a_functionCode)
		{
			try
			{
				DataRow l_function = getAccessibleFunction(a_functionCode);
				Type l_type = Library.getType(Library.toString(l_function["class_name"]));
				if (l_type != null && !typeof(UIFunctionFormView).IsAssignableFrom(l_type) && typeof(UIView).IsAssignableFrom(l_type))
				{
					// a plain view (lib.ui.control.UIView) goes in a plain host form
					UIView l_view = (UIView)Activator.CreateInstance(l_type);
					l_view.Text = Library.toString(l_function["caption"]);
					showForm(UIForm.createForm(l_view));
					return;
				}
				showForm(getFunctionForm(a_functionCode));
			}
			catch (Exception ex)
			{
				Library.errHandle(this, ex);
			}
		}

		/// <summary>The screen of a function, made from the class the function list names, not yet in a window.</summary>
		public virtual UIFunctionFormView getFunctionObject(string a_functionCode)
		{
			DataRow l_function = getAccessibleFunction(a_functionCode);
			string l_className = Library.toString(l_function["class_name"]);
			Type l_type = Library.getType(l_className);
			if (l_type == null || !typeof(UIFunctionFormView).IsAssignableFrom(l_type))
			{
				throw new InvalidOperationException(ClientInfo.msg("Msg.FunctionClassNotFound", a_functionCode, l_className));
			}
			UIFunctionFormView l_view = (UIFunctionFormView)Activator.CreateInstance(l_type);
			l_view.functionId = Library.toString(l_function["function_code"]);
			// a designer's default text (the view's name, "ViewOrderCreditCheck") is no title
			if (Library.isEmpty(l_view.Text) || l_view.Text == l_view.Name)
			{
				l_view.Text = Library.toString(l_function["caption"]);
			}
			// set up now: a caller may hand the view its values (setClientAcc ...) before it puts it in a form
			l_view.ensureInitialized();
			return l_view;
		}

		/// <summary>The window of a function: its screen in a UIFunctionForm, initialised.</summary>
		public virtual UIFunctionForm getFunctionForm(string a_functionCode)
		{
			UIFunctionFormView l_view = getFunctionObject(a_functionCode);
			UIFunctionForm l_form = UIFunctionForm.createForm(l_view);
			l_form.Text = Library.isEmpty(l_view.Text) ? l_form.Text : l_view.Text;
			return l_form;
		}

		/// <summary>Throws when the user has no right to the function.</summary>
		public void checkFunctionAccess(string a_functionCode)
		{
			getAccessibleFunction(a_functionCode);
		}

		/// <summary>The user's access action of the function (its rights on it), or null when the user has no right to it.</summary>
		public string getFunctionAccessAction(string a_functionCode)
		{
			DataRow l_function = findFunction(a_functionCode);
			return l_function == null ? null : Library.toString(l_function["access_action"]);
		}

		protected DataRow getAccessibleFunction(string a_functionCode)
		{
			DataRow l_function = findFunction(a_functionCode);
			if (l_function == null)
			{
				throw new UnauthorizedAccessException(ClientInfo.msg("Msg.NoFunctionAccess", a_functionCode));
			}
			return l_function;
		}

		/// <summary>The function's row in the user's list; an OBMENO.X code is also looked up as MTS.X.</summary>
		protected DataRow findFunction(string a_functionCode)
		{
			if (functions == null || a_functionCode == null)
			{
				return null;
			}
			DataRow l_row = findFunctionRow(a_functionCode);
			if (l_row == null && a_functionCode.StartsWith("OBMENO."))
			{
				l_row = findFunctionRow("MTS." + a_functionCode.Substring("OBMENO.".Length));
			}
			return l_row;
		}

		private DataRow findFunctionRow(string a_functionCode)
		{
			foreach (DataRow l_row in functions.Rows)
			{
				if (Library.toString(l_row["function_code"]) == a_functionCode)
				{
					return l_row;
				}
			}
			return null;
		}
		#endregion

		#region windows
		public void showForm(Form a_form)
		{
			showForm(a_form, true, FormStartPosition.WindowsDefaultLocation);
		}

		public void showForm(Form a_form, bool a_mdiChild)
		{
			showForm(a_form, a_mdiChild, FormStartPosition.WindowsDefaultLocation);
		}

		/// <summary>Shows a window inside the main window (a_mdiChild) or as a window of its own owned by it.</summary>
		public void showForm(Form a_form, bool a_mdiChild, FormStartPosition a_startPosition)
		{
			if (!a_form.TopLevel)
			{
				return;
			}
			if (a_form.Visible)
			{
				a_form.Activate();
				return;
			}
			if (a_startPosition != FormStartPosition.WindowsDefaultLocation)
			{
				a_form.StartPosition = a_startPosition;
			}
			if (a_mdiChild)
			{
				a_form.MdiParent = this;
			}
			else
			{
				a_form.Owner = this;
			}
			a_form.Show();
			a_form.Activate();
		}

		/// <summary>The screens of the type (a class or an interface) in the open windows.</summary>
		public System.Collections.IList findOpenedUIFunctionFormsView(Type a_type)
		{
			System.Collections.ArrayList l_views = new System.Collections.ArrayList();
			foreach (Form l_form in Application.OpenForms)
			{
				UIFunctionForm l_functionForm = l_form as UIFunctionForm;
				if (l_functionForm != null && !l_functionForm.IsDisposed && l_functionForm.view != null && a_type.IsInstanceOfType(l_functionForm.view))
				{
					l_views.Add(l_functionForm.view);
				}
			}
			return l_views;
		}

		/// <summary>The screens of the type in the open windows of a window group.</summary>
		public System.Collections.IList findOpenedUIFunctionFormsView(short a_formGroupCode, Type a_type)
		{
			System.Collections.ArrayList l_views = new System.Collections.ArrayList();
			foreach (UIFunctionFormView l_view in findOpenedUIFunctionFormsView(a_type))
			{
				if (l_view.formGroupCode == a_formGroupCode)
				{
					l_views.Add(l_view);
				}
			}
			return l_views;
		}

		/// <summary>Of the screens of the type in a window group, the one whose window was activated last, or null.</summary>
		public UIFunctionFormView findLastActivatedFunctionFormViews(short a_formGroupCode, Type a_type)
		{
			UIFunctionFormView l_last = null;
			foreach (UIFunctionFormView l_view in findOpenedUIFunctionFormsView(a_formGroupCode, a_type))
			{
				if (l_last == null || l_view.lastActivated > l_last.lastActivated)
				{
					l_last = l_view;
				}
			}
			return l_last;
		}
		#endregion

		public void addAlertMsg(string a_message)
		{
			lblMessage.Text = a_message;
		}

		/// <summary>
		/// Whether the code boxes keep a text that is no code of their lookup (setting
		/// AllowFreeText = Y).
		/// </summary>
		public bool checkAllowFreeText()
		{
			return "Y".Equals(ClientInfo.getSetting("AllowFreeText"));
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

		#region dialog tables
		private DataPresenter m_dataPresenter;

		/// <summary>The lists the session's lookup dialogs show (exchanges, product groups ...), read once each.</summary>
		public DataPresenter getDataPresenter()
		{
			if (m_dataPresenter == null)
			{
				m_dataPresenter = new DataPresenter();
			}
			return m_dataPresenter;
		}
		#endregion
	}
}
