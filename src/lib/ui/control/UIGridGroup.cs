using System;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// A titled frame around a grid view: the title bar (pTitleBar) on top, the view filling the rest.
	/// </summary>
	public class UIGridGroup : Panel
	{
		private Panel pTitleBar;

		public UIGridGroup()
		{
			pTitleBar = new Panel();
			pTitleBar.Name = "pTitleBar";
			pTitleBar.Dock = DockStyle.Top;
			pTitleBar.Height = 20;
			Controls.Add(pTitleBar);
		}
	}
}
