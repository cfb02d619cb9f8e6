using System;
using System.Threading;

namespace lib.util
{
	/// <summary>
	/// Runs an ITimerProcess on a thread-pool timer: once after the interval, or every interval when
	/// autoReset is set. A tick that comes while the previous run is still busy is skipped. An error
	/// of a run is written to the debug output and the timer goes on.
	/// </summary>
	public class TimerProcess : IDisposable
	{
		public int interval;
		public bool autoReset;

		private ITimerProcess m_process;
		private Timer m_timer;
		private int m_running;
		private bool m_started;

		public TimerProcess() : this(null, 0)
		{
		}

		public TimerProcess(ITimerProcess a_process) : this(a_process, a_process == null ? 0 : a_process.getInterval())
		{
		}

		public TimerProcess(ITimerProcess a_process, int a_interval)
		{
			m_process = a_process;
			interval = a_interval;
		}

		public bool isStarted
		{
			get { return m_started; }
		}

		public void start()
		{
			lock (this)
			{
				if (m_process == null || interval <= 0)
				{
					return;
				}
				if (m_timer == null)
				{
					m_timer = new Timer(onTick);
				}
				m_timer.Change(interval, autoReset ? interval : Timeout.Infinite);
				m_started = true;
			}
		}

		public void stop()
		{
			lock (this)
			{
				if (m_timer != null)
				{
					m_timer.Change(Timeout.Infinite, Timeout.Infinite);
				}
				m_started = false;
			}
		}

		private void onTick(object a_state)
		{
			if (Interlocked.Exchange(ref m_running, 1) == 1)
			{
				return;
			}
			try
			{
				if (!autoReset)
				{
					m_started = false;
				}
				m_process.run();
			}
			catch (Exception ex)
			{
				Library.debugOut(m_process, "timer run failed", ex);
			}
			finally
			{
				Interlocked.Exchange(ref m_running, 0);
			}
		}

		public void Dispose()
		{
			lock (this)
			{
				m_started = false;
				if (m_timer != null)
				{
					m_timer.Dispose();
					m_timer = null;
				}
			}
		}
	}
}
