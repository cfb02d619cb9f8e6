using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A panel that lays its controls out one under another and sets them up with the view.
	/// </summary>
	public class UILayoutPanel : FlowLayoutPanel
	{
		public UILayoutPanel()
		{
			this.FlowDirection = FlowDirection.TopDown;
			this.WrapContents = false;
		}

		/// <summary>Runs initializeUI of the panel's own (direct) controls for the view a_view.</summary>
		public void initializeDirectControls(UIView a_view)
		{
			foreach (Control l_control in this.Controls)
			{
				if (l_control is UIControl)
				{
					((UIControl)l_control).initializeUI();
				}
			}
		}
	}
}
