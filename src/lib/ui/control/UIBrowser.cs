using System;
using System.Windows.Forms;

namespace lib.ui.control
{
	/// <summary>
	/// The web browser control of the views (a banner or page inside a screen).
	/// </summary>
	public class UIBrowser : WebBrowser
	{
	}
}
