using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace obmeno.control
{
	/// <summary>
	/// A picture button drawn as a rectangle: its background image (stretched when Stretch), with
	/// ShowText over it. With EnableCheck a click toggles Checked (raising CheckedChanged), and with
	/// Pal_ColorChange a checked button is shown in the highlight colour.
	/// </summary>
	public class ButtonRECT : Button
	{
		#region Enums

		/// <summary>
		/// Kinds of picture button.
		/// </summary>
		public enum PicButtonType
		{
			NORMAL_BUTTON = 0,
			CHECK_BUTTON_90 = 1
		}

		#endregion

		#region Fields

		private bool m_checked = false;
		private bool m_stretch = false;
		private string m_showText = "";

		#endregion

		#region Events

		public event EventHandler CheckedChanged;

		#endregion

		#region Constructors

		public ButtonRECT()
			: base()
		{
			this.FlatStyle = FlatStyle.Flat;
			this.FlatAppearance.BorderSize = 0;
			this.BackgroundImageLayout = ImageLayout.Center;
		}

		#endregion

		#region Properties

		[DefaultValue(PicButtonType.NORMAL_BUTTON)]
		public PicButtonType Picbtn_Type { get; set; }

		/// <summary>
		/// A click toggles Checked.
		/// </summary>
		[DefaultValue(false)]
		public bool EnableCheck { get; set; }

		/// <summary>
		/// A checked button is drawn in the highlight colour.
		/// </summary>
		[DefaultValue(false)]
		public bool Pal_ColorChange { get; set; }

		[DefaultValue(false)]
		public bool Checked
		{
			get { return m_checked; }
			set
			{
				if (m_checked != value)
				{
					m_checked = value;
					this.Invalidate();
					OnCheckedChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The background image fills the button.
		/// </summary>
		[DefaultValue(false)]
		public bool Stretch
		{
			get { return m_stretch; }
			set
			{
				m_stretch = value;
				this.BackgroundImageLayout = value ? ImageLayout.Stretch : ImageLayout.Center;
			}
		}

		/// <summary>
		/// The text drawn over the picture.
		/// </summary>
		[DefaultValue("")]
		public string ShowText
		{
			get { return m_showText; }
			set
			{
				m_showText = (value == null) ? "" : value;
				this.Invalidate();
			}
		}

		#endregion

		#region Methods

		protected virtual void OnCheckedChanged(EventArgs e)
		{
			EventHandler l_handler = this.CheckedChanged;
			if (l_handler != null)
			{
				l_handler(this, e);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			if (this.EnableCheck)
			{
				this.Checked = !this.Checked;
			}
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle l_bounds = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
			if (m_checked && this.Pal_ColorChange)
			{
				using (Brush l_brush = new SolidBrush(Color.FromArgb(96, SystemColors.Highlight)))
				{
					e.Graphics.FillRectangle(l_brush, l_bounds);
				}
			}
			if (m_checked)
			{
				e.Graphics.DrawRectangle(SystemPens.Highlight, l_bounds);
			}
			if (m_showText.Length > 0)
			{
				TextRenderer.DrawText(e.Graphics, m_showText, this.Font, l_bounds, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		#endregion
	}
}
