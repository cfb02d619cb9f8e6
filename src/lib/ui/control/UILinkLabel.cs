using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The maker's link label.
	/// </summary>
	public class UILinkLabel : LinkLabel
	{
		public UILinkLabel()
			: base()
		{
		}
	}
}
