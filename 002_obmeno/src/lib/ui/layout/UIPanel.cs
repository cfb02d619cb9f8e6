using System.Windows.Forms;

namespace lib.ui.layout
{
	/// <summary>
	/// A panel of a screen's layout.
	/// </summary>
	public class UIPanel : Panel
	{
		public UIPanel()
		{
		}
	}
}
