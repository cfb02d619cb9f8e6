using lib.app;
using lib.common;
using lib.data;
using lib.msg;
using lib.ui;
using lib.ui.data;
using lib.ui.form;

namespace obmeno.ui
{
	/// <summary>
	/// <b>ViewKiosk</b> is the control for the screen Kiosk.
	/// </summary>

	public class ViewKiosk : UIFunctionFormView
	{
		#region Constructor & Initialize
		/// <summary>
		/// Kiosk screen with no behaviour beyond the base view.
		/// </summary>
		public ViewKiosk() : base()
		{
		}

		#endregion
	}
}
