using System.Windows.Forms;

namespace obmeno.ui.sp
{
	/// <summary>Small helpers of the SP screens.</summary>
	public class utils
	{
		/// <summary>Runs a_action after a_ms milliseconds (once), unless a_control is gone by then.</summary>
		public static void delayAction(Control a_control, int a_ms, MethodInvoker a_action)
		{
			Timer l_timer = new Timer();
			l_timer.Interval = a_ms < 1 ? 1 : a_ms;
			l_timer.Tick += delegate
			{
				l_timer.Stop();
				l_timer.Dispose();
				if (!a_control.IsDisposed)
				{
					a_action();
				}
			};
			l_timer.Start();
		}
	}
}
