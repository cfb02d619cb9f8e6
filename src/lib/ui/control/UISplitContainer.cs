using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The maker's split container.
	/// </summary>
	public class UISplitContainer : SplitContainer
	{
		public UISplitContainer()
			: base()
		{
		}
	}
}
