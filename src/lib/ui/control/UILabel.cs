using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A label that can show a column of a data source (bindingDataSource / bindingDataMember),
	/// formatted with formatString.
	/// </summary>
	public class UILabel : Label
	{
		#region Fields

		private UIBinding m_binding;
		private StringAlignment m_textAlignment = StringAlignment.Near;

		#endregion

		#region Constructors

		public UILabel()
			: base()
		{
			m_binding = new UIBinding(this, "Text");
			m_binding.Format += new ConvertEventHandler(this.formatValue);
		}

		#endregion

		#region Properties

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

		/// <summary>
		/// Format of a bound value (e.g. "n2", "G").
		/// </summary>
		[DefaultValue(null)]
		public string formatString
		{
			get { return m_binding.formatString; }
			set { m_binding.formatString = value; }
		}

		[Browsable(false), DefaultValue(null)]
		public Control parentControl { get; set; }

		[DefaultValue(false)]
		public bool AutoScaleSizing { get; set; }

		[DefaultValue(AutoScaleMode.None)]
		public AutoScaleMode AutoScaleMode { get; set; }

		[DefaultValue(null)]
		public object ResourceColumn { get; set; }

		[DefaultValue(null)]
		public object TabOrderColumn { get; set; }

		[DefaultValue(null)]
		public string DisplayHint { get; set; }

		/// <summary>
		/// Horizontal alignment of the text; kept in step with TextAlign.
		/// </summary>
		[DefaultValue(StringAlignment.Near)]
		public StringAlignment TextAlignment
		{
			get { return m_textAlignment; }
			set
			{
				m_textAlignment = value;
				switch (value)
				{
					case StringAlignment.Center: this.TextAlign = ContentAlignment.MiddleCenter; break;
					case StringAlignment.Far: this.TextAlign = ContentAlignment.MiddleRight; break;
					default: this.TextAlign = ContentAlignment.MiddleLeft; break;
				}
			}
		}

		[DefaultValue(false)]
		public bool FontBold
		{
			get { return this.Font.Bold; }
			set
			{
				if (value != this.Font.Bold)
				{
					this.Font = new Font(this.Font, value ? (this.Font.Style | FontStyle.Bold) : (this.Font.Style & ~FontStyle.Bold));
				}
			}
		}

		/// <summary>
		/// The shown text.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Value
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		#endregion

		#region Events

		/// <summary>Raised when the shown value (the text) changes.</summary>
		public event EventHandler ValueChanged;

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ValueChanged != null)
			{
				ValueChanged(this, e);
			}
		}

		#endregion

		#region Methods

		public void setText(object a_text)
		{
			this.Text = (a_text == null) ? "" : Convert.ToString(a_text);
		}

		public string getText()
		{
			return this.Text;
		}

		#endregion

		/// <summary>Alignment of the text by number: 0 left, 1 centre, 2 right, in the middle of the label.</summary>
		public int TextAlignStyle
		{
			get { return this.TextAlign == ContentAlignment.MiddleCenter ? 1 : this.TextAlign == ContentAlignment.MiddleRight ? 2 : 0; }
			set { this.TextAlign = value == 1 ? ContentAlignment.MiddleCenter : value == 2 ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
		}

		#region Format

		/// <summary>
		/// Turns a bound value (e.Value) into the value shown; a subclass that shows values in a form of its
		/// own overrides it.
		/// </summary>
		protected virtual void formatValue(object sender, ConvertEventArgs e)
		{
		}

		#endregion
	}
}
