using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A horizontal divider between two areas docked one over the other: dragging it resizes the area above.
	/// </summary>
	public class UIDividerHorizontal : Splitter
	{
		public UIDividerHorizontal()
		{
			Dock = DockStyle.Top;
			BorderStyle = BorderStyle.Fixed3D;
		}
	}
}
