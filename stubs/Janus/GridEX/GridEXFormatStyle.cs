// Stand-in for the Janus GridEX control, written for this project: a format style (colours,
// font, alignment, format string) that the grid applies to the cells it paints.
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXFormatStyle
	{
		#region properties
		public string Key { get; set; }
		public Color BackColor { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public Color BackgroundColor { get; set; } = Color.Empty;
		public Color BackgroundGradientColor { get; set; } = Color.Empty;
		public BackgroundGradientMode BackgroundGradientMode { get; set; }
		public TextAlignment TextAlignment { get; set; }
		public TriState FontBold { get; set; }
		public TriState FontStrikeout { get; set; }
		public float FontSize { get; set; }
		public string FormatString { get; set; }
		public bool Themed { get; set; } = true;
		#endregion

		public GridEXFormatStyle()
		{
		}

		public GridEXFormatStyle(string a_key)
		{
			Key = a_key;
		}

		#region methods
		/// <summary>Writes the values this style sets over a cell style (unset values are left).</summary>
		internal void applyTo(DataGridViewCellStyle a_style, Font a_baseFont)
		{
			Color l_back = !BackColor.IsEmpty ? BackColor : BackgroundColor;
			if (!l_back.IsEmpty)
			{
				a_style.BackColor = l_back;
				a_style.SelectionBackColor = ControlPaint.Dark(l_back, 0.1f);
			}
			if (!ForeColor.IsEmpty)
			{
				a_style.ForeColor = ForeColor;
				a_style.SelectionForeColor = ForeColor;
			}
			switch (TextAlignment)
			{
				case TextAlignment.Near:
					a_style.Alignment = DataGridViewContentAlignment.MiddleLeft;
					break;
				case TextAlignment.Center:
					a_style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					break;
				case TextAlignment.Far:
					a_style.Alignment = DataGridViewContentAlignment.MiddleRight;
					break;
			}
			if (!string.IsNullOrEmpty(FormatString))
			{
				a_style.Format = FormatString;
			}
			if (FontBold != TriState.Empty || FontStrikeout != TriState.Empty || FontSize > 0)
			{
				Font l_base = a_style.Font ?? a_baseFont;
				if (l_base != null)
				{
					FontStyle l_fs = l_base.Style;
					if (FontBold != TriState.Empty)
					{
						l_fs = FontBold == TriState.True ? (l_fs | FontStyle.Bold) : (l_fs & ~FontStyle.Bold);
					}
					if (FontStrikeout != TriState.Empty)
					{
						l_fs = FontStrikeout == TriState.True ? (l_fs | FontStyle.Strikeout) : (l_fs & ~FontStyle.Strikeout);
					}
					a_style.Font = new Font(l_base.FontFamily, FontSize > 0 ? FontSize : l_base.Size, l_fs);
				}
			}
		}
		#endregion
	}
}
