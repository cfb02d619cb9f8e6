using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A colour held as its ARGB hex text (e.g. "ffece9d8") in Value, bound like a text box and
	/// shown as the box's back colour; a double click picks another colour. An empty value shows
	/// defaultColor.
	/// </summary>
	public class UIColorEdit : UITextBox
	{
		#region Constructors

		public UIColorEdit()
			: base()
		{
			this.ReadOnly = true;
		}

		#endregion

		#region Properties

		[DefaultValue(typeof(Color), "")]
		public Color defaultColor { get; set; }

		[DefaultValue("")]
		public new string Value
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		/// <summary>
		/// The colour of Value, else defaultColor.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color color
		{
			get
			{
				int l_argb;
				if (int.TryParse(this.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out l_argb))
				{
					return Color.FromArgb(l_argb);
				}
				return this.defaultColor;
			}
			set { this.Text = value.ToArgb().ToString("x8", CultureInfo.InvariantCulture); }
		}

		#endregion

		#region Methods

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Color l_color = this.color;
			if (!l_color.IsEmpty)
			{
				this.BackColor = Color.FromArgb(255, l_color);
				this.ForeColor = (l_color.GetBrightness() < 0.5f) ? Color.White : Color.Black;
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			using (ColorDialog l_dialog = new ColorDialog())
			{
				l_dialog.Color = this.color;
				if (l_dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.color = l_dialog.Color;
				}
			}
		}

		#endregion
	}
}
