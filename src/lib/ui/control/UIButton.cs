using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A push button with the maker's extras: an image by name or base64, an optional confirmation
	/// before the click is processed, a toggle style, auto-repeat while held down, a beep on click
	/// and a switch that keeps the Enter key from pressing it.
	/// </summary>
	public class UIButton : Button
	{
		#region Enums

		public enum TYPE
		{
			DEFAULT,
			GREEN
		}

		public enum PushButtonStyle
		{
			Normal,
			Toggle
		}

		#endregion

		#region Fields

		private Size m_imageSize = new Size(16, 16);
		private UIThemedImage m_themedImage;
		private string m_imageName = null;
		private string m_toolTipText = null;
		private ToolTip m_toolTip = null;
		private bool m_checked = false;
		private TYPE m_buttonType = TYPE.DEFAULT;
		private Timer m_repeatTimer = null;
		private bool m_repeating = false;

		#endregion

		#region Constructors

		public UIButton()
			: base()
		{
			this.pressWhenEnter = true;
			this.BeepOnClick = true;
			this.BeepOnClickEnableTimeStamp = DateTime.MinValue;
			this.ButtonStyle = PushButtonStyle.Normal;
		}

		#endregion

		#region Properties

		[DefaultValue(typeof(Size), "16, 16")]
		public Size imageSize
		{
			get { return m_imageSize; }
			set
			{
				m_imageSize = value;
				if (this.Image != null && this.Image.Size != value)
				{
					this.Image = new Bitmap(this.Image, value);
				}
			}
		}

		/// <summary>
		/// Name of the button's image in the image resources. Images that are not shipped leave the
		/// button without one.
		/// </summary>
		[DefaultValue(null)]
		public string imageName
		{
			get { return m_imageName; }
			set { m_imageName = value; }
		}

		/// <summary>
		/// When false, the Enter key does not press this button while it has the focus.
		/// </summary>
		[DefaultValue(true)]
		public bool pressWhenEnter { get; set; }

		/// <summary>
		/// When true, a click asks for confirmation and is dropped if the user says no.
		/// </summary>
		[DefaultValue(false)]
		public bool confirmBeforeProcess { get; set; }

		[DefaultValue(null)]
		public string toolTipText
		{
			get { return m_toolTipText; }
			set
			{
				m_toolTipText = value;
				if (m_toolTip == null)
				{
					m_toolTip = new ToolTip();
				}
				m_toolTip.SetToolTip(this, value);
			}
		}

		[Browsable(false), DefaultValue(null)]
		public Control parentControl { get; set; }

		[DefaultValue(TYPE.DEFAULT)]
		public TYPE ButtonType
		{
			get { return m_buttonType; }
			set
			{
				m_buttonType = value;
				if (value == TYPE.GREEN)
				{
					this.BackColor = Color.FromArgb(0x5c, 0xb8, 0x5c);
				}
				else
				{
					this.UseVisualStyleBackColor = true;
				}
			}
		}

		[DefaultValue(PushButtonStyle.Normal)]
		public PushButtonStyle ButtonStyle { get; set; }

		/// <summary>
		/// Pressed state of a toggle button.
		/// </summary>
		[DefaultValue(false)]
		public bool Checked
		{
			get { return m_checked; }
			set
			{
				m_checked = value;
				this.FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
			}
		}

		[DefaultValue(true)]
		public bool BeepOnClick { get; set; }

		/// <summary>
		/// Clicks before this time do not beep.
		/// </summary>
		public DateTime BeepOnClickEnableTimeStamp { get; set; }

		/// <summary>
		/// Milliseconds the button must be held down before it starts to repeat its click; 0 means
		/// no repeat.
		/// </summary>
		[DefaultValue(0)]
		public int repeatInitialDelayInterval { get; set; }

		[DefaultValue(null)]
		public object ResourceColumn { get; set; }

		[DefaultValue(null)]
		public object TabOrderColumn { get; set; }

		[DefaultValue(null)]
		public string class_name { get; set; }

		#endregion

		#region Methods

		/// <summary>Sets the button's caption.</summary>
		/// <summary>The button's image by theme.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UIThemedImage ThemedImage
		{
			get
			{
				if (m_themedImage == null)
				{
					m_themedImage = new UIThemedImage(this);
				}
				return m_themedImage;
			}
		}

		public void setTitle(string a_title)
		{
			this.Text = a_title;
		}

		public void setImage(string a_imageName)
		{
			this.imageName = a_imageName;
		}

		public Size getImageSize()
		{
			return m_imageSize;
		}

		/// <summary>
		/// Sets the image from base64-encoded image bytes, scaled to a_width x a_height.
		/// </summary>
		public void setImageB64(string a_b64, int a_width, int a_height)
		{
			if (string.IsNullOrEmpty(a_b64))
			{
				this.Image = null;
				return;
			}
			using (MemoryStream l_stream = new MemoryStream(Convert.FromBase64String(a_b64)))
			using (Image l_image = Image.FromStream(l_stream))
			{
				m_imageSize = new Size(a_width, a_height);
				this.Image = new Bitmap(l_image, m_imageSize);
			}
		}

		public override void NotifyDefault(bool a_value)
		{
			base.NotifyDefault(a_value && this.pressWhenEnter);
		}

		protected override bool ProcessDialogKey(Keys a_keyData)
		{
			if (a_keyData == Keys.Enter && !this.pressWhenEnter)
			{
				return false;
			}
			return base.ProcessDialogKey(a_keyData);
		}

		protected override void OnClick(EventArgs e)
		{
			if (this.confirmBeforeProcess && !m_repeating)
			{
				string l_text = string.IsNullOrEmpty(this.Text) ? "Continue?" : this.Text.Replace("&", "") + "?";
				if (MessageBox.Show(this.FindForm(), l_text, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return;
				}
			}
			if (this.ButtonStyle == PushButtonStyle.Toggle)
			{
				this.Checked = !this.Checked;
			}
			if (this.BeepOnClick && DateTime.Now >= this.BeepOnClickEnableTimeStamp)
			{
				SystemSounds.Beep.Play();
			}
			base.OnClick(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && this.repeatInitialDelayInterval > 0)
			{
				if (m_repeatTimer == null)
				{
					m_repeatTimer = new Timer();
					m_repeatTimer.Tick += new EventHandler(repeatTimer_Tick);
				}
				m_repeatTimer.Interval = this.repeatInitialDelayInterval;
				m_repeatTimer.Start();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			stopRepeat();
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			stopRepeat();
			base.OnMouseLeave(e);
		}

		private void stopRepeat()
		{
			if (m_repeatTimer != null)
			{
				m_repeatTimer.Stop();
			}
			m_repeating = false;
		}

		/// <summary>
		/// After the initial delay the click repeats at a quarter of it (at least every 30 ms).
		/// </summary>
		private void repeatTimer_Tick(object a_sender, EventArgs a_e)
		{
			m_repeating = true;
			m_repeatTimer.Interval = Math.Max(30, this.repeatInitialDelayInterval / 4);
			this.OnClick(EventArgs.Empty);
		}

		#region global hot key and permission
		/// <summary>
		/// Makes the button's mnemonic (the letter after '&amp;' in its text) work from the whole screen: Alt and the
		/// letter pressed anywhere on the screen clicks it.
		/// </summary>
		public void setGlobalHotKey()
		{
			lib.ui.form.UIFunctionFormView l_view = findFunctionFormView();
			if (l_view != null)
			{
				l_view.FormKeyDown += new KeyEventHandler(globalHotKey_KeyDown);
			}
		}

		/// <summary>
		/// Binds the button to the user's rights: when it is shown, it is enabled only if the user has access
		/// to the function of its screen.
		/// </summary>
		public void setPermissionKeyBinding()
		{
			this.HandleCreated += new EventHandler(permission_HandleCreated);
		}

		private lib.ui.form.UIFunctionFormView findFunctionFormView()
		{
			Control l_parent = this.Parent;
			while (l_parent != null && !(l_parent is lib.ui.form.UIFunctionFormView))
			{
				l_parent = l_parent.Parent;
			}
			return (lib.ui.form.UIFunctionFormView)l_parent;
		}

		private void globalHotKey_KeyDown(object a_sender, KeyEventArgs a_e)
		{
			int l_pos = this.Text.IndexOf('&');
			if (l_pos < 0 || l_pos + 1 >= this.Text.Length || this.Text[l_pos + 1] == '&')
			{
				return;
			}
			if (a_e.Alt && a_e.KeyCode == (Keys)char.ToUpperInvariant(this.Text[l_pos + 1]) && this.Enabled && this.Visible)
			{
				this.PerformClick();
				a_e.Handled = true;
			}
		}

		private void permission_HandleCreated(object a_sender, EventArgs a_e)
		{
			lib.ui.form.UIFunctionFormView l_view = findFunctionFormView();
			if (l_view != null && !string.IsNullOrEmpty(l_view.functionId) && lib.ui.appform.UIMainForm.activeMainForm != null)
			{
				this.Enabled = lib.ui.appform.UIMainForm.activeMainForm.getFunctionAccessAction(l_view.functionId) != null;
			}
		}
		#endregion

		protected override void Dispose(bool a_disposing)
		{
			if (a_disposing)
			{
				if (m_repeatTimer != null)
				{
					m_repeatTimer.Dispose();
				}
				if (m_toolTip != null)
				{
					m_toolTip.Dispose();
				}
			}
			base.Dispose(a_disposing);
		}

		#endregion
	}
}
