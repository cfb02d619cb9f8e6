using System.Windows.Forms;

namespace obmeno.control
{
	/// <summary>
	/// Message boxes of the order input screens.
	/// </summary>
	public class UITools
	{
		public static DialogResult showMessageBox(string a_text, string a_caption, MessageBoxButtons a_buttons, MessageBoxIcon a_icon)
		{
			return MessageBox.Show(a_text, a_caption, a_buttons, a_icon);
		}
	}
}
