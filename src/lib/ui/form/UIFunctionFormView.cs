using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using lib.info;
using lib.ui.control;
using lib.util;

namespace lib.ui.form
{
	/// <summary>
	/// The base of a function screen: a view that the main form opens under a function code in a UIFunctionForm,
	/// with the host's toolbar made from its task actions (tbExit and customTaskActions), its saved settings
	/// (getMiscSettings / setMiscSettings) and the form events it passes on (FormKeyDown, AfterExit ...).
	/// </summary>
	public class UIFunctionFormView : UIView
	{
		#region fields
		/// <summary>The function code the screen was opened under (e.g. MTS.OrderEnquiry).</summary>
		public string functionId = "";

		/// <summary>The view's name, as its debug output shows it.</summary>
		public string name
		{
			get { return this.Name; }
		}

		/// <summary>Whether a user is logged on for the screen's function.</summary>
		protected bool isFunctionLogin()
		{
			return !String.IsNullOrEmpty(lib.info.ClientInfo.CurrentLogonUser);
		}

		/// <summary>The window group: screens of one group (an order input and its journals) work together.</summary>
		public short formGroupCode;

		/// <summary>The screen's scale step as the designer saved it (0: as laid out).</summary>
		public short scale_size;

		/// <summary>Closes the screen.</summary>
		public UITaskAction tbExit;

		/// <summary>The screen's own task actions, shown on the toolbar after the standard ones.</summary>
		public UITaskActionGroup customTaskActions;

		/// <summary>When the host form was last activated (UIMainForm.findLastActivatedFunctionFormViews).</summary>
		public DateTime lastActivated = DateTime.MinValue;

		private bool m_autoCreateToolBar = true;
		private bool m_locked;

		/// <summary>The key data of the last key pressed on the host form.</summary>
		public Keys lastKeyDown = Keys.None;

		private bool m_globalFormHotKey = true;
		#endregion

		#region events
		public event KeyEventHandler FormKeyDown;
		public event KeyPressEventHandler FormKeyPress;
		public event CancelEventHandler BeforeExit;
		public event EventHandler AfterExit;
		public event EventHandler MdiFormActivate;
		#endregion

		public UIFunctionFormView()
		{
			customTaskActions = new UITaskActionGroup();
			tbExit = createTask("Exit", new EventHandler(tbExit_ActionPerformed));
		}

		/// <summary>A view created by a designer container, which disposes it with itself.</summary>
		public UIFunctionFormView(IContainer a_container)
			: this()
		{
			a_container.Add(this);
		}

		/// <summary>A task a_name: its text and tool tip the message Btn.a_name, its image a_name, a_handler run when it is performed.</summary>
		protected UITaskAction createTask(string a_name, EventHandler a_handler)
		{
			UITaskAction l_task = new UITaskAction();
			l_task.text = "=Btn." + a_name;
			l_task.toolTipText = "=Btn." + a_name;
			l_task.imageName = a_name;
			l_task.ActionPerformed += a_handler;
			return l_task;
		}

		#region properties
		/// <summary>Whether the host form makes a toolbar from the task actions.</summary>
		public virtual bool autoCreateToolBar
		{
			get { return m_autoCreateToolBar; }
			set { m_autoCreateToolBar = value; }
		}

		/// <summary>The window caption.</summary>
		public string title
		{
			get { return Text; }
			set { Text = value; }
		}

		public string titleText
		{
			get { return Text; }
			set { Text = value; }
		}

		/// <summary>A locked screen keeps its content (it is not refilled by the other screens of its group).</summary>
		public virtual bool locked
		{
			get { return m_locked; }
			set { m_locked = value; }
		}

		/// <summary>The host form, or null while the screen is not shown.</summary>
		public UIFunctionForm functionForm
		{
			get { return FindForm() as UIFunctionForm; }
		}
		#endregion

		#region lifecycle
		/// <summary>Runs once the screen is in its host form, after initializeUI.</summary>
		public override void initializeUIForm()
		{
		}

		/// <summary>The screen's settings to keep when it closes (layout, filters); null keeps none.</summary>
		public virtual string getMiscSettings()
		{
			return null;
		}

		/// <summary>Restores what getMiscSettings returned the last time.</summary>
		public virtual void setMiscSettings(string a_setting)
		{
		}

		public virtual void setLayoutTheme(XmlNode a_theme_node)
		{
		}

		public virtual void setLayoutTheme(string a_theme_code, bool a_reverse_up_down_color)
		{
		}
		#endregion

		#region task actions
		/// <summary>The standard task actions and then the screen's own, in toolbar order.</summary>
		public virtual List<UITaskAction> allTaskActions()
		{
			List<UITaskAction> l_actions = new List<UITaskAction>();
			addStandardTaskActions(l_actions);
			foreach (UITaskAction l_action in customTaskActions.actions)
			{
				if (l_action != null && !l_actions.Contains(l_action))
				{
					l_actions.Add(l_action);
				}
			}
			if (!l_actions.Contains(tbExit))
			{
				l_actions.Add(tbExit);
			}
			return l_actions;
		}

		/// <summary>The standard tasks of this kind of screen before the custom ones (none here; tbExit comes last).</summary>
		protected virtual void addStandardTaskActions(List<UITaskAction> a_actions)
		{
		}

		/// <summary>Runs a task action as if its button was pressed.</summary>
		public virtual void performTask(UITaskAction a_action)
		{
			if (a_action != null)
			{
				a_action.performAction();
			}
		}

		private void tbExit_ActionPerformed(object sender, EventArgs e)
		{
			Close();
		}

		public void close()
		{
			Close();
		}

		/// <summary>Closes the screen (its host form closes with it).</summary>
		public void exitForm()
		{
			Close();
		}
		#endregion

		#region validation
		/// <summary>Validates the control that has the focus; false when it refuses its value.</summary>
		public virtual bool validateActiveControl()
		{
			Form l_form = FindForm();
			ContainerControl l_container = l_form != null ? (ContainerControl)l_form : this;
			return validateFocusedControl(l_container);
		}
		#endregion

		#region form events
		/// <summary>The host form's KeyDown (the host previews keys): runs a task whose short-cut key it is, else passes it to the product's setup setting and raises FormKeyDown.</summary>
		protected virtual void onFormKeyDown(KeyEventArgs e)
		{
			lastKeyDown = e.KeyData;
			foreach (UITaskAction l_action in m_globalFormHotKey ? allTaskActions() : new List<UITaskAction>())
			{
				if (l_action.shortCutKeyCode != Keys.None && l_action.shortCutKeyCode == e.KeyData && l_action.enabled && l_action.visible)
				{
					performTask(l_action);
					e.Handled = true;
					return;
				}
			}
			if (ClientInfo.clientSetupSetting != null)
			{
				ClientInfo.clientSetupSetting.handleUIFunctionFormViewKeyDown(this, e);
			}
			KeyEventHandler l_handler = FormKeyDown;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
			passFormKeyDown(this, e);
		}

		internal void raiseFormKeyDown(KeyEventArgs e)
		{
			onFormKeyDown(e);
		}

		internal void raiseFormKeyPress(KeyPressEventArgs e)
		{
			KeyPressEventHandler l_handler = FormKeyPress;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		internal void raiseBeforeExit(CancelEventArgs e)
		{
			CancelEventHandler l_handler = BeforeExit;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		internal void raiseAfterExit()
		{
			EventHandler l_handler = AfterExit;
			if (l_handler != null)
			{
				l_handler(this, EventArgs.Empty);
			}
		}

		internal void raiseMdiFormActivate()
		{
			EventHandler l_handler = MdiFormActivate;
			if (l_handler != null)
			{
				l_handler(this, EventArgs.Empty);
			}
		}
		#endregion

		#region task short-cut keys
		/// <summary>Applies changed short-cut keys of the task actions: the host's tool bar is built again from them.</summary>
		protected void resetTaskShortcutKeys()
		{
			UIFunctionForm l_form = functionForm;
			if (l_form != null)
			{
				l_form.rebuildToolBar();
			}
		}
		#endregion

		#region global settings
		/// <summary>Whether the short-cut keys of the screen's task actions work from the whole screen (on by default).</summary>
		public void setGlobalFormHotKey(bool a_enabled)
		{
			m_globalFormHotKey = a_enabled;
		}

		/// <summary>Sets the text colour of the screen (its controls inherit it) to the shared scheme's.</summary>
		public void setGlobalFontColor(UIGlobalSetting.FontColor a_fontColor)
		{
			this.ForeColor = UIGlobalSetting.getFontColor(a_fontColor);
		}

		/// <summary>Sets the column header text colour of the screen's grids to the shared scheme's.</summary>
		public void setGlobalGridHeaderColor(UIGlobalSetting.FontColor a_fontColor)
		{
			setGridHeaderColor(this, UIGlobalSetting.getGridHeaderColor(a_fontColor));
		}

		private static void setGridHeaderColor(Control a_parent, System.Drawing.Color a_color)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				if (l_control is DataGridView)
				{
					((DataGridView)l_control).ColumnHeadersDefaultCellStyle.ForeColor = a_color;
				}
				setGridHeaderColor(l_control, a_color);
			}
		}
		#endregion

		#region settings
		/// <summary>Runs after the saved settings are restored (setMiscSettings), whether or not there were any.</summary>
		public virtual void LoadSettingsAfter()
		{
		}
		#endregion

		#region held views
		/// <summary>Raises FormKeyDown on the views held in a_parent (not on other function views, which get their own).</summary>
		private static void passFormKeyDown(Control a_parent, KeyEventArgs e)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				if (l_control is UIFunctionFormView)
				{
					continue;
				}
				if (l_control is UIView)
				{
					((UIView)l_control).raiseHeldFormKeyDown(e);
				}
				passFormKeyDown(l_control, e);
			}
		}
		#endregion

		#region message box
		/// <summary>Shows a_message in a box with an OK button (ClientLib.showMessage).</summary>
		public DialogResult MessageBoxOK(string a_message)
		{
			return ClientLib.showMessage(this, a_message);
		}
		#endregion

		#region role
		/// <summary>A view opened for a role (or several, comma separated), kept in ScreenID.</summary>
		public UIFunctionFormView(string a_role)
			: this()
		{
			ScreenID = a_role;
		}

		/// <summary>The role(s) the view was opened for, comma separated.</summary>
		public string ScreenID { get; set; }

		public void SetName(string a_name)
		{
			this.Name = a_name;
		}
		#endregion
		/// <summary>The button Enter presses on the screen's window.</summary>
		public void setDefaultButton(IButtonControl a_button)
		{
			Form l_form = FindForm();
			if (l_form != null)
			{
				l_form.AcceptButton = a_button;
			}
		}

		/// <summary>The value a_name configured for the screen (setting "&lt;functionId&gt;.&lt;a_name&gt;"), or null.</summary>
		public object getConfig(string a_name)
		{
			return lib.info.ClientInfo.getSetting(functionId + "." + a_name);
		}

		#region data object, messages and business
		private UIBusiness m_business;

		/// <summary>A function screen's data object reads the named query of its function unless the screen names a source.</summary>
		protected override string dataObjectSource
		{
			get { return base.dataObjectSource ?? functionId; }
		}

		/// <summary>Shows message a_text with its number a_code.</summary>
		public DialogResult showMessage(int a_code, string a_text)
		{
			return MessageBox.Show(this, "[" + a_code + "] " + a_text, lib.info.ClientInfo.msg("App.Title"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>The business context of the screen: the user's (server) clock.</summary>
		protected UIBusiness business
		{
			get
			{
				if (m_business == null)
				{
					m_business = new UIBusiness();
				}
				return m_business;
			}
		}
		#endregion

		#region misc message
		private LinkLabel m_miscMessage;
		private EventHandler m_miscMessageClick;

		/// <summary>Shows a_text as a line at the foot of the view; an empty text hides it.</summary>
		public void setMiscMessageHyperlink(string a_text)
		{
			setMiscMessageHyperlink(a_text, null);
		}

		/// <summary>Shows a_text as a link at the foot of the view that runs a_click when clicked; an empty text hides it.</summary>
		public void setMiscMessageHyperlink(string a_text, EventHandler a_click)
		{
			if (m_miscMessage == null)
			{
				m_miscMessage = new LinkLabel();
				m_miscMessage.Name = "miscMessage";
				m_miscMessage.Dock = DockStyle.Bottom;
				m_miscMessage.LinkClicked += delegate (object sender, LinkLabelLinkClickedEventArgs e)
				{
					if (m_miscMessageClick != null)
					{
						m_miscMessageClick(this, EventArgs.Empty);
					}
				};
				Controls.Add(m_miscMessage);
			}
			m_miscMessageClick = a_click;
			m_miscMessage.Text = a_text == null ? "" : a_text;
			m_miscMessage.LinkArea = new LinkArea(0, a_click == null ? 0 : m_miscMessage.Text.Length);
			m_miscMessage.Visible = m_miscMessage.Text.Length > 0;
		}
		#endregion

		#region designer settings
		/// <summary>The panel of the screen's content and of its query criteria, as its designer names them; null for none.</summary>
		public Control Content { get; set; }
		public Control CtrlQueryCriteria { get; set; }
		#endregion

		#region key control mapping
		/// <summary>
		/// Start keys of the screen mapped to a property of one of its controls ("txtClientCode1.text"):
		/// when the screen loads, each key given in uiParams sets that property.
		/// </summary>
		public Dictionary<string, string> KeyControlMapping = new Dictionary<string, string>();

		protected override void OnLoad(EventArgs e)
		{
			foreach (KeyValuePair<string, string> l_mapping in KeyControlMapping)
			{
				string l_value = uiParams[l_mapping.Key];
				int l_dot = l_mapping.Value.LastIndexOf('.');
				Control[] l_controls = l_value == null || l_dot < 0 ? new Control[0] : Controls.Find(l_mapping.Value.Substring(0, l_dot), true);
				if (l_controls.Length > 0)
				{
					System.Reflection.PropertyInfo l_property = l_controls[0].GetType().GetProperty(l_mapping.Value.Substring(l_dot + 1),
						System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
					if (l_property != null)
					{
						l_property.SetValue(l_controls[0], Convert.ChangeType(l_value, l_property.PropertyType), null);
					}
				}
			}
			base.OnLoad(e);
		}
		#endregion

		#region permission
		/// <summary>
		/// What the screen is opened to do (lib.core.Constant.PERM_ADD ...); a screen sets it before its initializeUI.
		/// </summary>
		public string Permission = lib.core.Constant.PERM_VIEW;
		#endregion

		/// <summary>The price level (number of price steps) box a book screen may show; null where it has none.</summary>
		protected lib.ui.control.UITextBoxIntField gridPriceLevel;
	}
}
