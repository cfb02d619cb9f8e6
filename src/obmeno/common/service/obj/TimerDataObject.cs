using System.Windows.Forms;

namespace obmeno.common.service.obj
{
	/// <summary>
	/// A message shown on a timer: the timer that brings it up again.
	/// </summary>
	public class TimerDataObject
	{
		public Timer thisTimer = new Timer();
	}
}
