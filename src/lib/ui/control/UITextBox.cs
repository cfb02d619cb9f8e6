using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A text box bound to a column of a data source (bindingDataSource / bindingDataMember), with a
	/// shown-when-empty nullText / WatermarkText, a focus back colour and select-all on entry.
	/// </summary>
	public class UITextBox : TextBox, UIControl
	{
		#region Fields

		private UIBinding m_binding;
		private string m_nullText = null;
		private Color m_focusBackColor = Color.Empty;
		private Color m_normalBackColor = Color.Empty;

		#endregion

		#region Constructors

		public UITextBox()
			: base()
		{
			m_binding = new UIBinding(this, "Text");
			this.selectOnEntry = true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The main window of the program, whose settings the box follows.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public lib.ui.appform.UIMainForm MainForm
		{
			get { return lib.ui.appform.UIMainForm.activeMainForm; }
		}

		/// <summary>
		/// Flat shows a single-line border, the other styles the sunken one.
		/// </summary>
		[DefaultValue(FlatStyle.Standard)]
		public FlatStyle FlatStyle
		{
			get { return this.BorderStyle == BorderStyle.FixedSingle ? FlatStyle.Flat : FlatStyle.Standard; }
			set { this.BorderStyle = value == FlatStyle.Flat ? BorderStyle.FixedSingle : BorderStyle.Fixed3D; }
		}

		[DefaultValue(null)]
		public object bindingDataSource
		{
			get { return m_binding.dataSource; }
			set { m_binding.dataSource = value; }
		}

		[DefaultValue(null)]
		public string bindingDataMember
		{
			get { return m_binding.dataMember; }
			set { m_binding.dataMember = value; }
		}

		[DefaultValue(null)]
		public string formatString
		{
			get { return m_binding.formatString; }
			set { m_binding.formatString = value; }
		}

		/// <summary>
		/// The text as a value: null when the box is empty.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return (this.Text.Length == 0) ? null : this.Text; }
			set { this.setText(value); }
		}

		/// <summary>
		/// Grey hint shown while the box is empty and has no focus.
		/// </summary>
		[DefaultValue(null)]
		public string nullText
		{
			get { return m_nullText; }
			set
			{
				m_nullText = value;
				this.Invalidate();
			}
		}

		[DefaultValue(null)]
		public string WatermarkText
		{
			get { return m_nullText; }
			set { this.nullText = value; }
		}

		[DefaultValue(true)]
		public bool selectOnEntry { get; set; }

		/// <summary>Whether what is typed is turned to capitals.</summary>
		public bool Upper
		{
			get { return CharacterCasing == CharacterCasing.Upper; }
			set { CharacterCasing = value ? CharacterCasing.Upper : CharacterCasing.Normal; }
		}

		[DefaultValue(typeof(Color), "")]
		public Color FocusBackColor
		{
			get { return m_focusBackColor; }
			set { m_focusBackColor = value; }
		}

		[DefaultValue(typeof(Color), "")]
		public Color AlertColor { get; set; }

		[DefaultValue(typeof(Color), "")]
		public Color BorderColor { get; set; }

		[DefaultValue(0)]
		public int DropDownButtonMinWidth { get; set; }

		[DefaultValue(0)]
		public int DecimalDigits { get; set; }

		[DefaultValue(false)]
		public bool UseTextAntialiasing { get; set; }

		[DefaultValue(typeof(Color), "")]
		public Color AntialiasingBackColor { get; set; }

		[Browsable(false), DefaultValue(null)]
		public Control parentControl { get; set; }

		#endregion

		#region Methods

		public virtual void initializeUI()
		{
		}

		/// <summary>
		/// Sets the text from a value, using formatString for formattable values; null and DBNull
		/// clear it.
		/// </summary>
		public virtual void setText(object a_value)
		{
			if (a_value == null || a_value == DBNull.Value)
			{
				this.Text = "";
			}
			else if (!string.IsNullOrEmpty(m_binding.formatString) && a_value is IFormattable)
			{
				this.Text = ((IFormattable)a_value).ToString(m_binding.formatString, null);
			}
			else
			{
				this.Text = Convert.ToString(a_value);
			}
		}

		public virtual string getText()
		{
			return this.Text;
		}

		/// <summary>
		/// Doubles single quotes so the text can stand in a quoted filter or SQL literal.
		/// </summary>
		public static string escapeQuoteStatement(string a_text)
		{
			return (a_text == null) ? null : a_text.Replace("'", "''");
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			if (!m_focusBackColor.IsEmpty)
			{
				m_normalBackColor = this.BackColor;
				this.BackColor = m_focusBackColor;
			}
			if (this.selectOnEntry)
			{
				this.selectAllLater();
			}
		}

		protected override void OnLeave(EventArgs e)
		{
			if (!m_focusBackColor.IsEmpty && !m_normalBackColor.IsEmpty)
			{
				this.BackColor = m_normalBackColor;
			}
			base.OnLeave(e);
		}

		/// <summary>
		/// A mouse click that gives the focus would undo an immediate SelectAll, so it is posted.
		/// </summary>
		private void selectAllLater()
		{
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new MethodInvoker(this.SelectAll));
			}
			else
			{
				this.SelectAll();
			}
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// WM_PAINT: draw the hint over an empty box.
			if (m.Msg == 0x000F && this.Text.Length == 0 && !this.Focused && !string.IsNullOrEmpty(m_nullText))
			{
				using (Graphics l_g = this.CreateGraphics())
				{
					TextRenderer.DrawText(l_g, m_nullText, this.Font, this.ClientRectangle, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.Top);
				}
			}
		}

		#endregion

		#region resetValue / focus

		/// <summary>
		/// Empties the box (no text).
		/// </summary>
		public void resetValue()
		{
			this.Text = "";
		}

		/// <summary>
		/// Puts the input focus on the box (Focus()).
		/// </summary>
		public void focus()
		{
			this.Focus();
		}

		/// <summary>
		/// Turns the box off for input (the value stays shown): Enabled = false.
		/// </summary>
		public void disable()
		{
			this.Enabled = false;
		}

		#endregion
	}
}
