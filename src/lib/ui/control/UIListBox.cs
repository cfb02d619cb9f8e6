using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The maker's list box.
	/// </summary>
	public class UIListBox : ListBox
	{
		public UIListBox()
			: base()
		{
		}
	}
}
