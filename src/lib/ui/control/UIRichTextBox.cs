using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The maker's rich text box.
	/// </summary>
	public class UIRichTextBox : RichTextBox
	{
		public UIRichTextBox()
			: base()
		{
		}
	}
}
