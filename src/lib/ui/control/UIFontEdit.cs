using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using lib.util;

namespace lib.ui.control
{
	/// <summary>
	/// A font held as its invariant FontConverter text (e.g. "Arial, 9pt"), bound like a text box
	/// and shown in that font; a double click picks another font. An empty text stands for
	/// defaultFont.
	/// </summary>
	public class UIFontEdit : UITextBox
	{
		#region Constructors

		public UIFontEdit()
			: base()
		{
			this.ReadOnly = true;
		}

		#endregion

		#region Properties

		[DefaultValue(null)]
		public Font defaultFont { get; set; }

		/// <summary>
		/// The font of the text, else defaultFont.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Font font
		{
			get { return Library.convertStringToFont(this.Text, this.defaultFont); }
			set { this.Text = Library.convertFontToString(value); }
		}

		#endregion

		#region Methods

		protected override void OnDoubleClick(EventArgs e)
		{
			base.OnDoubleClick(e);
			using (FontDialog l_dialog = new FontDialog())
			{
				l_dialog.Font = this.font ?? this.Font;
				if (l_dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.font = l_dialog.Font;
				}
			}
		}

		#endregion
	}
}
