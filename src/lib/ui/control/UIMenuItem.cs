using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// An item of a UIContextMenu.
	/// </summary>
	public class UIMenuItem : MenuItem
	{
		public UIMenuItem()
			: base()
		{
		}
	}
}
