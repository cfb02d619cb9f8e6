using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lib.ui.form;
using lib.util;

namespace lib.ui.control
{
	/// <summary>
	/// The base of every screen: a user control that a host form (lib.ui.form.UIForm) shows, either as a
	/// window of the main form or as a dialog. The window settings a screen's designer writes (AcceptButton,
	/// MinimizeBox, StartPosition ...) are kept here and handed to the host form when it is made.
	/// </summary>
	public partial class UIView : UserControl, UIControl
	{
		#region fields
		/// <summary>True once initializeUI has run.</summary>
		public bool isInitialized;

		private DialogResult m_dialogResult = DialogResult.None;
		private IButtonControl m_acceptButton;
		private IButtonControl m_cancelButton;
		private bool m_minimizeBox = true;
		private bool m_maximizeBox = true;
		private bool m_controlBox = true;
		private bool m_showIcon = true;
		private bool m_showInTaskbar = true;
		private bool m_keyPreview;
		private FormStartPosition m_startPosition = FormStartPosition.WindowsDefaultLocation;
		private FormBorderStyle m_formBorderStyle = FormBorderStyle.Sizable;
		private Icon m_icon;
		private SizeGripStyle m_sizeGripStyle = SizeGripStyle.Auto;
		private Size m_autoScaleBaseSize;
		private ToolTip m_toolTip;
		private bool m_forceToSave;
		#endregion

		public UIView()
		{
		}

		/// <summary>For views made by a designer container; the subclass adds itself to the container.</summary>
		public UIView(IContainer a_container)
			: this()
		{
		}

		#region lifecycle
		/// <summary>Sets the screen up after its controls are made; the host form calls it once, before showing it.</summary>
		public virtual void initializeUI()
		{
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool UseTextAntialiasing { get; set; }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color AntialiasingBackColor { get; set; }

		/// <summary>
		/// Lets the view's text follow the antialiasing of its host; the views draw with the
		/// system's text rendering, so there is nothing to switch.
		/// </summary>
		public virtual void applyAntialiasingText()
		{
		}

		/// <summary>Runs initializeUI the first time only, after the view's own widgets (lookup lists ...) are set up.</summary>
		public void ensureInitialized()
		{
			if (isInitialized)
			{
				return;
			}
			isInitialized = true;
			showTexts();
			initializeControls(this);
			initializeUI();
		}

		private bool m_textsShown;

		private void showTexts()
		{
			m_textsShown = true;
			// the view's own text is its dialog's title ("=TradeAllocTo", "[ViewPriceQuoteSummary.AddProduct]")
			Text = translatedText(Text);
			translateTexts(this);
		}

		/// <summary>A view added to a screen after it started (a page's view made when first asked for) shows its texts once added.</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			if (!m_textsShown && Parent != null)
			{
				showTexts();
			}
			base.OnParentChanged(e);
		}

		/// <summary>
		/// Shows the message of each "=key" (or "#key") text that the designer gave the view's controls, of a
		/// text that is itself a dotted message key ("Btn.Generate"), and of each [key] of a text.
		/// </summary>
		private static void translateTexts(Control a_parent)
		{
			foreach (Control l_control in a_parent.Controls)
			{
				string l_text = translatedText(l_control.Text);
				if (l_text != l_control.Text)
				{
					l_control.Text = l_text;
				}
				if (l_control is UIView)
				{
					((UIView)l_control).m_textsShown = true;
				}
				translateTexts(l_control);
			}
		}

		private static string translatedText(string a_text)
		{
			if (a_text != null && a_text.Length > 1 && (a_text[0] == '=' || a_text[0] == '#'))
			{
				return lib.info.ClientInfo.msg(a_text.Substring(1));
			}
			if (a_text != null && a_text.IndexOf('.') > 0 && a_text.IndexOf(' ') < 0
				&& lib.info.ClientInfo.findMessage(lib.info.ClientInfo.CurrentLanguage, a_text) != null)
			{
				return lib.info.ClientInfo.msg(a_text);
			}
			if (a_text != null && a_text.IndexOf('[') >= 0 && a_text.IndexOf(']') > a_text.IndexOf('['))
			{
				return lib.util.Library.getLocalizedString(lib.info.ClientInfo.CurrentLanguage, a_text);
			}
			return a_text;
		}

		/// <summary>
		/// Sets up the controls from the last of the collection to the first: a subclass's designer
		/// brings the controls it places (SetChildIndex 0) to the front, so the base screen's lists
		/// (order types ...) are loaded before those controls raise their value events.
		/// </summary>
		private static void initializeControls(Control a_parent)
		{
			for (int i = a_parent.Controls.Count - 1; i >= 0; i--)
			{
				Control l_control = a_parent.Controls[i];
				if (l_control is UIView)
				{
					// a view placed in the view sets itself up, widgets first
					((UIView)l_control).ensureInitialized();
					continue;
				}
				if (l_control is UIControl)
				{
					((UIControl)l_control).initializeUI();
				}
				initializeControls(l_control);
			}
		}
		#endregion

		#region host form settings
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DialogResult DialogResult
		{
			get { return m_dialogResult; }
			set
			{
				m_dialogResult = value;
				Form l_form = FindForm();
				if (l_form != null && l_form.Modal)
				{
					l_form.DialogResult = value;
				}
			}
		}

		public IButtonControl AcceptButton
		{
			get { return m_acceptButton; }
			set
			{
				m_acceptButton = value;
				Form l_form = FindForm();
				if (l_form != null)
				{
					l_form.AcceptButton = value;
				}
			}
		}

		public IButtonControl CancelButton
		{
			get { return m_cancelButton; }
			set
			{
				m_cancelButton = value;
				Form l_form = FindForm();
				if (l_form != null)
				{
					l_form.CancelButton = value;
				}
			}
		}

		public bool MinimizeBox
		{
			get { return m_minimizeBox; }
			set { m_minimizeBox = value; applyToHost(); }
		}

		public bool MaximizeBox
		{
			get { return m_maximizeBox; }
			set { m_maximizeBox = value; applyToHost(); }
		}

		public bool ControlBox
		{
			get { return m_controlBox; }
			set { m_controlBox = value; applyToHost(); }
		}

		public bool ShowIcon
		{
			get { return m_showIcon; }
			set { m_showIcon = value; applyToHost(); }
		}

		public bool ShowInTaskbar
		{
			get { return m_showInTaskbar; }
			set { m_showInTaskbar = value; applyToHost(); }
		}

		public bool KeyPreview
		{
			get { return m_keyPreview; }
			set { m_keyPreview = value; applyToHost(); }
		}

		public FormStartPosition StartPosition
		{
			get { return m_startPosition; }
			set { m_startPosition = value; }
		}

		public FormBorderStyle FormBorderStyle
		{
			get { return m_formBorderStyle; }
			set { m_formBorderStyle = value; applyToHost(); }
		}

		/// <summary>The host form's icon; none keeps the form's own.</summary>
		public Icon Icon
		{
			get { return m_icon; }
			set { m_icon = value; applyToHost(); }
		}

		public SizeGripStyle SizeGripStyle
		{
			get { return m_sizeGripStyle; }
			set { m_sizeGripStyle = value; applyToHost(); }
		}

		/// <summary>The font size the designer laid the screen out in; kept only, the host form does not scale by it (the view is laid out already).</summary>
		public Size AutoScaleBaseSize
		{
			get { return m_autoScaleBaseSize; }
			set { m_autoScaleBaseSize = value; }
		}

		[Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				Form l_form = FindForm();
				if (l_form is UIForm && ((UIForm)l_form).view == this)
				{
					l_form.Text = value;
				}
			}
		}

		/// <summary>Hands the window settings to a host form.</summary>
		public virtual void applyFormSettings(Form a_form)
		{
			a_form.MinimizeBox = m_minimizeBox;
			a_form.MaximizeBox = m_maximizeBox;
			a_form.ControlBox = m_controlBox;
			a_form.ShowIcon = m_showIcon;
			a_form.ShowInTaskbar = m_showInTaskbar;
			a_form.KeyPreview = a_form.KeyPreview || m_keyPreview;
			a_form.StartPosition = m_startPosition;
			a_form.AcceptButton = m_acceptButton;
			a_form.CancelButton = m_cancelButton;
			a_form.SizeGripStyle = m_sizeGripStyle;
			a_form.Shown += delegate (object sender, EventArgs e) { raiseShown(); };
			if (m_icon != null)
			{
				a_form.Icon = m_icon;
			}
			if (!Library.isEmpty(Text))
			{
				a_form.Text = Text;
			}
		}

		private void applyToHost()
		{
			UIForm l_form = FindForm() as UIForm;
			if (l_form != null && l_form.view == this)
			{
				l_form.MinimizeBox = m_minimizeBox;
				l_form.MaximizeBox = m_maximizeBox;
				l_form.ControlBox = m_controlBox;
				l_form.ShowIcon = m_showIcon;
				l_form.ShowInTaskbar = m_showInTaskbar;
				l_form.KeyPreview = l_form.KeyPreview || m_keyPreview;
				l_form.SizeGripStyle = m_sizeGripStyle;
				if (m_icon != null)
				{
					l_form.Icon = m_icon;
				}
			}
		}
		#endregion

		#region showing and closing
		/// <summary>Set by a dialog's OK (false) or Cancel (true): the dialog that shows the view closes with OK or Cancel.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool canceled
		{
			get { return m_dialogResult == DialogResult.Cancel; }
			set { DialogResult = value ? DialogResult.Cancel : DialogResult.OK; }
		}

		public DialogResult ShowDialog()
		{
			return ShowDialog(null);
		}

		/// <summary>Shows the screen in a dialog of its own, owned by a_owner.</summary>
		public virtual DialogResult ShowDialog(IWin32Window a_owner)
		{
			m_dialogResult = DialogResult.None;
			UIForm l_form = UIForm.createDialog(this);
			DialogResult l_result = a_owner == null ? l_form.ShowDialog() : l_form.ShowDialog(a_owner);
			m_dialogResult = l_result;
			return l_result;
		}

		/// <summary>Closes the host form.</summary>
		public void Close()
		{
			Form l_form = FindForm();
			if (l_form != null)
			{
				l_form.Close();
			}
		}

		public void closeWindow()
		{
			Close();
		}

		public void closeForm()
		{
			Close();
		}

		public void closeWindow(DialogResult a_result)
		{
			DialogResult = a_result;
			Close();
		}
		#endregion

		#region keys
		/// <summary>Whether the key moves the focus to the next control (Enter, as the dealers are used to).</summary>
		public virtual bool isFocusNextKey(Keys a_keyData)
		{
			return a_keyData == Keys.Enter;
		}

		public virtual bool isFocusPreviousKey(Keys a_keyData)
		{
			return a_keyData == (Keys.Shift | Keys.Enter);
		}

		protected override bool ProcessDialogKey(Keys a_keyData)
		{
			// a button clicked by Enter, an Enter or Tab that validates the box left: Mono runs them outside the
			// dispatch it wraps for the mouse, so their error is handed to Application.ThreadException here as a click's is
			try
			{
				if (!(ActiveControlIsButtonOrMultiline()))
				{
					if (IsFocusNextKeyOverridable ? isFocusNextKey(a_keyData) : a_keyData == Keys.Enter)
					{
						// a box with key handlers of its own (a product code acted on by Enter) takes the key itself
						if (hasKeyListener(innermostActiveControl()))
						{
							return false;
						}
						SelectNextControl(ActiveControl, true, true, true, true);
						return true;
					}
					if (IsFocusPreviousKeyOverridable ? isFocusPreviousKey(a_keyData) : a_keyData == (Keys.Shift | Keys.Enter))
					{
						SelectNextControl(ActiveControl, false, true, true, true);
						return true;
					}
				}
				return base.ProcessDialogKey(a_keyData);
			}
			catch (Exception l_e)
			{
				Application.OnThreadException(l_e);
				return true;
			}
		}

		/// <summary>
		/// Validates the control that has the focus in a_container, then its parents up to a_container, as
		/// leaving them does: their Validating handlers run, and so do the bindings that write their value on
		/// validation (and a grid commits the row being edited in its cell's edit box); false when one
		/// refuses the value. (Mono's ContainerControl.Validate does nothing.)
		/// </summary>
		public static bool validateFocusedControl(ContainerControl a_container)
		{
			for (Control l_control = innermostActiveControl(a_container); l_control != null && l_control != a_container; l_control = l_control.Parent)
			{
				CancelEventArgs l_args = new CancelEventArgs();
				typeof(Control).GetMethod("OnValidating", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_control, new object[] { l_args });
				if (l_args.Cancel)
				{
					return false;
				}
				typeof(Control).GetMethod("OnValidated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(l_control, new object[] { EventArgs.Empty });
			}
			return true;
		}

		private Control innermostActiveControl()
		{
			return innermostActiveControl(this);
		}

		private static Control innermostActiveControl(ContainerControl a_container)
		{
			Control l_control = a_container.ActiveControl;
			while (l_control is ContainerControl && ((ContainerControl)l_control).ActiveControl != null)
			{
				l_control = ((ContainerControl)l_control).ActiveControl;
			}
			return l_control;
		}

		private static readonly System.Reflection.FieldInfo[] s_keyEventKeys =
		{
			typeof(Control).GetField("KeyDownEvent", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic) ?? typeof(Control).GetField("EventKeyDown", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic),
			typeof(Control).GetField("KeyPressEvent", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic) ?? typeof(Control).GetField("EventKeyPress", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
		};

		/// <summary>Whether handlers listen to the KeyDown or KeyPress of a_control.</summary>
		private static bool hasKeyListener(Control a_control)
		{
			if (a_control == null)
			{
				return false;
			}
			EventHandlerList l_events = (EventHandlerList)typeof(Component).GetProperty("Events", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(a_control, null);
			foreach (System.Reflection.FieldInfo l_key in s_keyEventKeys)
			{
				if (l_key != null && l_events[l_key.GetValue(null)] != null)
				{
					return true;
				}
			}
			return false;
		}

		private bool ActiveControlIsButtonOrMultiline()
		{
			Control l_control = innermostActiveControl();
			// a box that accepts Return (a code box that acts on Enter) keeps the key as a multiline one does
			return l_control is IButtonControl || (l_control is TextBoxBase && ((TextBoxBase)l_control).Multiline)
				|| (l_control is TextBox && ((TextBox)l_control).AcceptsReturn);
		}
		#endregion

		#region data binding
		/// <summary>Ends the edit of the current row of the table bound to this screen's controls.</summary>
		public virtual void endCurrentEdit(DataTable a_table)
		{
			if (a_table == null)
			{
				return;
			}
			BindingContext[a_table].EndCurrentEdit();
		}

		/// <summary>Drops the pending edit of the current row of the table bound to this screen's controls.</summary>
		public virtual void cancelCurrentEdit(DataTable a_table)
		{
			if (a_table == null)
			{
				return;
			}
			BindingContext[a_table].CancelCurrentEdit();
		}

		/// <summary>Marks the view's values to be saved even when they did not change.</summary>
		public void SetForceToSave(bool a_force)
		{
			m_forceToSave = a_force;
		}

		/// <summary>Shows a_text as the tool tip of a_control (one tool tip per screen).</summary>
		public void setToolTip(Control a_control, string a_text)
		{
			if (m_toolTip == null)
			{
				m_toolTip = new ToolTip();
			}
			m_toolTip.SetToolTip(a_control, a_text);
		}

		/// <summary>The row of the table that the screen's bound controls show now, or null.</summary>
		public virtual DataRow currentEditingRow(DataTable a_table)
		{
			if (a_table == null)
			{
				return null;
			}
			BindingManagerBase l_manager = BindingContext[a_table];
			if (l_manager.Count == 0 || l_manager.Position < 0)
			{
				return null;
			}
			DataRowView l_rowView = l_manager.Current as DataRowView;
			return l_rowView == null ? null : l_rowView.Row;
		}
		#endregion

		#region order panels
		/// <summary>Colours the view's panel (the controls on it show through).</summary>
		public virtual void setControlBackColor(Color a_color)
		{
			this.BackColor = a_color;
		}

		/// <summary>Handlers a host gives the view by name ("changed" ...), read by _getNotUnder.</summary>
		public readonly System.Collections.Generic.Dictionary<string, EventHandler> namedHandlers = new System.Collections.Generic.Dictionary<string, EventHandler>();

		/// <summary>Where the view was opened from (_service_name, e.g. CHART_VIEW).</summary>
		public UIBookmarker _bookmarker = new UIBookmarker();

		/// <summary>The order sequence the view edits, with the values saved along with it (AddInfo).</summary>
		public lib.client.SequenceAddr sequence = new lib.client.SequenceAddr();

		public string _name
		{
			get { return this.Name; }
		}

		/// <summary>The handler the host gave under a_name, or null.</summary>
		public EventHandler _getNotUnder(string a_name)
		{
			EventHandler l_handler;
			return namedHandlers.TryGetValue(a_name, out l_handler) ? l_handler : null;
		}

		/// <summary>A lookup profile of code table a_codeType: its code and name columns and the popup that lists it.</summary>
		public UILookupProfile makeCodeLookup(string a_codeType, string a_codeColumn, string a_nameColumn, string a_popupClassName, string a_popupArgument, object a_owner)
		{
			UILookupProfile l_profile = new UILookupProfile();
			l_profile.CodeType = a_codeType;
			l_profile.CodeColumn = a_codeColumn;
			l_profile.NameColumn = a_nameColumn;
			l_profile.PopupClassName = a_popupClassName;
			l_profile.PopupArgument = a_popupArgument;
			l_profile.Owner = a_owner;
			return l_profile;
		}

		/// <summary>The trade date as a number (yyyyMMdd).</summary>
		public decimal getTradeTime()
		{
			return decimal.Parse(Conv.getDate().ToString("yyyyMMdd"));
		}

		/// <summary>Forgets the values saved with the sequence, so those of a_row are shown.</summary>
		public void deleteSequence(DataRow a_row)
		{
			sequence.AddInfo.Clear();
		}
		#endregion

		#region group boxes
		/// <summary>A group box's Paint handler: the box takes the view's background colour.</summary>
		public void setGroupBoxBackgroundColor(object a_sender, PaintEventArgs a_event)
		{
			Control l_box = a_sender as Control;
			if (l_box != null && l_box.BackColor != this.BackColor)
			{
				l_box.BackColor = this.BackColor;
			}
		}
		#endregion

		#region debug
		public void debug(object a_message)
		{
			Library.debugOut(this, a_message);
		}

		public void debug(object a_message, Exception a_exception)
		{
			Library.debugOut(this, a_message, a_exception);
		}

		public void debugOut(object a_message, params object[] a_args)
		{
			Library.debugOut(this, a_message, a_args);
		}
		#endregion

		#region screen data
		/// <summary>The product row the screen works on (tick, decimals, lot ...), set by its owner.</summary>
		public DataRow productInfoRow;

		/// <summary>The screen's parameters by name; a name not given reads null.</summary>
		public System.Collections.Specialized.NameValueCollection uiParams = new System.Collections.Specialized.NameValueCollection();

		/// <summary>Handlers told when the user's settings change.</summary>
		private static event Action<lib.core.DataEventArgs<object>> s_settingsChanged;

		/// <summary>Calls a_handler each time the user's settings change, until the view is disposed.</summary>
		public void doSubscribeSettingsChanged(Action<lib.core.DataEventArgs<object>> a_handler)
		{
			s_settingsChanged += a_handler;
			this.Disposed += delegate { s_settingsChanged -= a_handler; };
		}

		/// <summary>Sets the text of the control named a_label inside this view.</summary>
		public void setLabelText(string a_label, string a_text)
		{
			Control[] l_found = this.Controls.Find(a_label, true);
			if (l_found.Length > 0)
			{
				l_found[0].Text = a_text;
			}
		}

		/// <summary>The window that holds the view, as the owner of the dialogs it opens.</summary>
		public IWin32Window ownerWindow
		{
			get { return FindForm(); }
		}

		/// <summary>Closes the view's window with a_result.</summary>
		public void setResult(DialogResult a_result)
		{
			closeWindow(a_result);
		}

		public void doClose()
		{
			closeWindow();
		}

		/// <summary>Brings the view's window to the front with the focus.</summary>
		public void activateView()
		{
			Form l_form = FindForm();
			if (l_form != null)
			{
				l_form.Activate();
			}
		}

		/// <summary>Before a_control acts: runs the validation of the view's controls; false when one refuses its value.</summary>
		public bool validateControls(Control a_control)
		{
			return ValidateChildren();
		}
		#endregion

		#region close button / padding
		/// <summary>
		/// Whether the host form keeps its own padding around the view; a view that lays out its own margins
		/// turns it off.
		/// </summary>
		[DefaultValue(true)]
		public bool AdaptPadding { get; set; } = true;

		/// <summary>
		/// The view's own Close button: closes the host form as a cancel.
		/// </summary>
		public virtual void onCloseButtonClick()
		{
			closeWindow(DialogResult.Cancel);
		}
		#endregion

		#region form key
		/// <summary>A key pressed on the form that shows this view: the host UIFunctionFormView passes its form keys on to the views it holds.</summary>
		public event KeyEventHandler FormKeyDown;

		internal void raiseHeldFormKeyDown(KeyEventArgs e)
		{
			KeyEventHandler l_handler = FormKeyDown;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}
		#endregion

		#region parent view
		/// <summary>For a view made by another view (a_parent): it takes the parent's text-antialiasing settings.</summary>
		public UIView(UIView a_parent)
			: this()
		{
			if (a_parent != null)
			{
				UseTextAntialiasing = a_parent.UseTextAntialiasing;
				AntialiasingBackColor = a_parent.AntialiasingBackColor;
			}
		}
		#endregion

		#region keys of a view in a dialog of its own
		/// <summary>A view that no function screen holds (a lookup shown in a dialog of its own) raises FormKeyDown for the keys pressed in it.</summary>
		protected override bool ProcessCmdKey(ref Message a_msg, Keys a_keyData)
		{
			if (!isHeldByFunctionFormView())
			{
				KeyEventArgs l_args = new KeyEventArgs(a_keyData);
				raiseHeldFormKeyDown(l_args);
				if (l_args.Handled)
				{
					return true;
				}
			}
			return base.ProcessCmdKey(ref a_msg, a_keyData);
		}

		private bool isHeldByFunctionFormView()
		{
			for (Control l_parent = Parent; l_parent != null; l_parent = l_parent.Parent)
			{
				if (l_parent is lib.ui.form.UIFunctionFormView)
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region focus keys
		/// <summary>Whether the view's isFocusNextKey decides which keys move the focus on (else Enter does).</summary>
		[DefaultValue(true)]
		public bool IsFocusNextKeyOverridable { get; set; } = true;

		/// <summary>Whether the view's isFocusPreviousKey decides which keys move the focus back (else Shift+Enter does).</summary>
		[DefaultValue(true)]
		public bool IsFocusPreviousKeyOverridable { get; set; } = true;
		#endregion

		/// <summary>Sets the view up right after its designer code (the CRS screens call it in their constructors).</summary>
		protected void InitView()
		{
			ensureInitialized();
		}

		#region captions
		private CaptionMGR m_captionMGR = new CaptionMGR();

		/// <summary>The view's captions (message texts by key).</summary>
		public CaptionMGR CaptionMGR
		{
			get { return m_captionMGR; }
		}
		#endregion

		/// <summary>Runs once the view is in its host (a function form calls it after initializeUI).</summary>
		public virtual void initializeUIForm()
		{
		}

		#region shown
		/// <summary>Raised when the form the view is in is first shown.</summary>
		public event EventHandler Shown;

		private void raiseShown()
		{
			if (Shown != null)
			{
				Shown(this, EventArgs.Empty);
			}
		}
		#endregion

		#region messages
		public DialogResult showMessage(string a_message)
		{
			return MessageBox.Show(this, a_message, lib.info.ClientInfo.msg("App.Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
		}

		public DialogResult showConfirmMessage(string a_message)
		{
			return MessageBox.Show(this, a_message, lib.info.ClientInfo.msg("App.Title"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}
		#endregion

		#region order views
		/// <summary>Hands a key pressed in the view's grid to the view's own KeyDown handlers.</summary>
		protected void viewOrder_KeyDown(object sender, KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		/// <summary>The streaming filter the view's rows are chosen by.</summary>
		public lib.streaming.StreamingFilter streamingFilter { get; private set; }

		/// <summary>Raised when the view is given another streaming filter.</summary>
		public event EventHandler StreamingFilterChanged;

		public void setFilter(lib.streaming.StreamingFilter a_filter)
		{
			this.streamingFilter = a_filter;
			if (this.StreamingFilterChanged != null)
			{
				this.StreamingFilterChanged(this, EventArgs.Empty);
			}
		}
		#endregion
	}
}
