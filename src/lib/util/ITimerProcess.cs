using System;

namespace lib.util
{
	/// <summary>
	/// The work of a TimerProcess: run is called at each tick; getInterval gives the interval
	/// (milliseconds) when the TimerProcess is made without one.
	/// </summary>
	public interface ITimerProcess
	{
		void run();

		int getInterval();
	}
}
