using System.Windows.Forms;

namespace lib.dialog
{
	/// <summary>The framework's message boxes, shown over the owning control.</summary>
	public class MsgBox
	{
		public static DialogResult exclamation(IWin32Window a_owner, string a_message)
		{
			return MessageBox.Show(a_owner, a_message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
