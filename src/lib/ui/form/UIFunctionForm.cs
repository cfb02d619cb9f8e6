using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using lib.info;
using lib.ui.control;
using lib.util;

namespace lib.ui.form
{
	/// <summary>
	/// The host form of a function screen: the toolbar of the screen's task actions above the screen. It passes
	/// the form's keys, activation and closing on to the screen and keeps the screen's misc settings per user
	/// and function between sessions.
	/// </summary>
	public class UIFunctionForm : UIForm
	{
		protected ToolStrip m_toolBar = new ToolStrip();
		private bool m_toolBarVisible = true;

		public UIFunctionForm()
		{
			m_toolBar.GripStyle = ToolStripGripStyle.Hidden;
			m_toolBar.Dock = DockStyle.Top;
			// buttons past the edge stay on the bar, cut off: Mono paints an overflow's buttons over the bar's first ones
			m_toolBar.CanOverflow = false;
			Controls.Add(m_toolBar);
			KeyPreview = true;
		}

		/// <summary>The function screen the form shows.</summary>
		public new UIFunctionFormView view
		{
			get { return (UIFunctionFormView)m_view; }
		}

		public UIFunctionForm Self
		{
			get { return this; }
		}

		public ToolStrip toolBar
		{
			get { return m_toolBar; }
		}

		#region factories
		/// <summary>A window for the main form around the function screen.</summary>
		public static UIFunctionForm createForm(UIFunctionFormView a_view)
		{
			UIFunctionForm l_form = new UIFunctionForm();
			l_form.setView(a_view, false);
			return l_form;
		}

		/// <summary>A dialog around the function screen.</summary>
		public static UIFunctionForm createDialog(UIFunctionFormView a_view)
		{
			UIFunctionForm l_form = new UIFunctionForm();
			l_form.setView(a_view, true);
			return l_form;
		}
		#endregion

		#region toolbar
		public bool toolBarVisible
		{
			get { return m_toolBarVisible; }
			set { setToolbarVisible(value); }
		}

		public void setToolbarVisible(bool a_visible)
		{
			m_toolBarVisible = a_visible;
			m_toolBar.Visible = a_visible && m_toolBar.Items.Count > 0;
		}

		/// <summary>Builds the tool bar again from the screen's task actions (their short-cut keys changed).</summary>
		internal void rebuildToolBar()
		{
			buildToolBar();
		}

		/// <summary>One button a task action of the screen that wants one.</summary>
		protected virtual void buildToolBar()
		{
			m_toolBar.Items.Clear();
			if (view.autoCreateToolBar)
			{
				foreach (UITaskAction l_action in view.allTaskActions())
				{
					if (l_action.showToolBarButton)
					{
						m_toolBar.Items.Add(l_action.createToolBarButton());
					}
				}
			}
			m_toolBar.Visible = m_toolBarVisible && m_toolBar.Items.Count > 0;
		}

		protected override int getExtraHeight()
		{
			return m_toolBarVisible && m_toolBar.Items.Count > 0 ? m_toolBar.PreferredSize.Height : 0;
		}
		#endregion

		protected override void setView(UIView a_view, bool a_dialog)
		{
			m_view = a_view;
			buildToolBar();
			base.setView(a_view, a_dialog);
			m_viewPanel.BringToFront();
			UIFunctionFormView l_view = view;
			string l_setting = loadMiscSettings(l_view);
			if (l_setting != null)
			{
				try
				{
					l_view.setMiscSettings(l_setting);
				}
				catch (Exception ex)
				{
					Library.debugOut(this, "setMiscSettings failed", ex);
				}
			}
			l_view.LoadSettingsAfter();
			l_view.initializeUIForm();
		}

		#region form events
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (!e.Handled && view != null)
			{
				view.raiseFormKeyDown(e);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (!e.Handled && view != null)
			{
				view.raiseFormKeyPress(e);
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			if (view != null)
			{
				view.lastActivated = DateTime.Now;
				view.raiseMdiFormActivate();
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && view != null)
			{
				CancelEventArgs l_args = new CancelEventArgs();
				view.raiseBeforeExit(l_args);
				e.Cancel = l_args.Cancel;
			}
			// saved while the window is still whole: under Mono a closed window is already disposed
			if (!e.Cancel && view != null)
			{
				try
				{
					saveMiscSettings(view, view.getMiscSettings());
				}
				catch (Exception ex)
				{
					Library.debugOut(this, "getMiscSettings failed", ex);
				}
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (view != null)
			{
				view.raiseAfterExit();
			}
			base.OnFormClosed(e);
		}
		#endregion

		#region misc settings
		/// <summary>The file a screen's misc settings are kept in: one a user and function, under the user's application data.</summary>
		public static string getMiscSettingsFile(UIFunctionFormView a_view)
		{
			string l_function = Library.isEmpty(a_view.functionId) ? a_view.GetType().FullName : a_view.functionId;
			string l_user = Library.isEmpty(ClientInfo.CurrentLogonUser) ? "default" : ClientInfo.CurrentLogonUser;
			foreach (char l_char in Path.GetInvalidFileNameChars())
			{
				l_function = l_function.Replace(l_char, '_');
				l_user = l_user.Replace(l_char, '_');
			}
			string l_folder = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "obmeno"), "settings"), l_user);
			return Path.Combine(l_folder, l_function + ".txt");
		}

		protected virtual string loadMiscSettings(UIFunctionFormView a_view)
		{
			string l_file = getMiscSettingsFile(a_view);
			return File.Exists(l_file) ? File.ReadAllText(l_file) : null;
		}

		protected virtual void saveMiscSettings(UIFunctionFormView a_view, string a_setting)
		{
			if (a_setting == null)
			{
				return;
			}
			string l_file = getMiscSettingsFile(a_view);
			Directory.CreateDirectory(Path.GetDirectoryName(l_file));
			File.WriteAllText(l_file, a_setting);
		}
		#endregion
	}
}
