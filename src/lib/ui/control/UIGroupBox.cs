using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A group box with a coloured caption and border; the static pens draw the raised frame that
	/// screens paint around their own group areas (light left/top, dark right/bottom).
	/// </summary>
	public class UIGroupBox : GroupBox
	{
		#region Fields

		public static readonly Pen penLTBorder = new Pen(SystemColors.ControlLightLight);
		public static readonly Pen penRBBorder = new Pen(SystemColors.ControlDark);

		private Color m_borderColor = Color.Empty;
		private Color m_textColor = Color.Empty;

		#endregion

		#region Constructors

		public UIGroupBox()
			: base()
		{
		}

		#endregion

		#region Properties

		[DefaultValue(typeof(Color), "")]
		public Color BorderColor
		{
			get { return m_borderColor; }
			set
			{
				m_borderColor = value;
				this.Invalidate();
			}
		}

		[DefaultValue(typeof(Color), "")]
		public Color TextColor
		{
			get { return m_textColor; }
			set
			{
				m_textColor = value;
				if (!value.IsEmpty)
				{
					this.ForeColor = value;
				}
			}
		}

		/// <summary>
		/// The caption.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string text
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		[DefaultValue(false)]
		public bool FontUnderline
		{
			get { return this.Font.Underline; }
			set
			{
				if (value != this.Font.Underline)
				{
					this.Font = new Font(this.Font, value ? (this.Font.Style | FontStyle.Underline) : (this.Font.Style & ~FontStyle.Underline));
				}
			}
		}

		[Browsable(false), DefaultValue(null)]
		public Control parentControl { get; set; }

		// Settings of the grouped-lookup form of the box; the lookup views leave them empty.

		[DefaultValue(null)]
		public object CheckBoxList { get; set; }

		[DefaultValue(null)]
		public string ParentFieldName { get; set; }

		[DefaultValue(null)]
		public object ParentGroup { get; set; }

		[DefaultValue(null)]
		public string ParentGroupField { get; set; }

		[DefaultValue(null)]
		public string ParentKeyField { get; set; }

		[DefaultValue(null)]
		public string ParentPath { get; set; }

		[DefaultValue(null)]
		public string SpName { get; set; }

		[DefaultValue(false)]
		public bool VisibleGroup { get; set; }

		#endregion

		#region Methods

		/// <summary>
		/// Draws the frame of the box with a_caption cut into its top edge, on a_graphics of the
		/// parent (coordinates are the box's bounds in the parent).
		/// </summary>
		public void DrawBorder(Graphics a_graphics, string a_caption)
		{
			Rectangle l_rect = this.Bounds;
			Size l_textSize = TextRenderer.MeasureText(a_caption ?? "", this.Font);
			int l_top = l_rect.Y + l_textSize.Height / 2;
			Pen l_pen = m_borderColor.IsEmpty ? penRBBorder : new Pen(m_borderColor);
			try
			{
				a_graphics.DrawLine(l_pen, l_rect.X, l_top, l_rect.X + 6, l_top);
				a_graphics.DrawLine(l_pen, l_rect.X + 8 + l_textSize.Width, l_top, l_rect.Right - 1, l_top);
				a_graphics.DrawLine(l_pen, l_rect.X, l_top, l_rect.X, l_rect.Bottom - 1);
				a_graphics.DrawLine(l_pen, l_rect.Right - 1, l_top, l_rect.Right - 1, l_rect.Bottom - 1);
				a_graphics.DrawLine(l_pen, l_rect.X, l_rect.Bottom - 1, l_rect.Right - 1, l_rect.Bottom - 1);
			}
			finally
			{
				if (l_pen != penRBBorder)
				{
					l_pen.Dispose();
				}
			}
			TextRenderer.DrawText(a_graphics, a_caption ?? "", this.Font, new Point(l_rect.X + 7, l_rect.Y), m_textColor.IsEmpty ? this.ForeColor : m_textColor);
		}

		/// <summary>
		/// With a BorderColor the frame is drawn in it; otherwise the system draws the box.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_borderColor.IsEmpty)
			{
				base.OnPaint(e);
				return;
			}
			Size l_textSize = TextRenderer.MeasureText(this.Text ?? "", this.Font);
			int l_top = l_textSize.Height / 2;
			using (Pen l_pen = new Pen(m_borderColor))
			{
				e.Graphics.DrawRectangle(l_pen, 0, l_top, this.Width - 1, this.Height - l_top - 1);
			}
			if (!string.IsNullOrEmpty(this.Text))
			{
				Rectangle l_textRect = new Rectangle(6, 0, l_textSize.Width + 2, l_textSize.Height);
				using (Brush l_back = new SolidBrush(this.BackColor))
				{
					e.Graphics.FillRectangle(l_back, l_textRect);
				}
				TextRenderer.DrawText(e.Graphics, this.Text, this.Font, l_textRect, this.ForeColor);
			}
		}

		#endregion
	}
}
