using System;

using lib.util;
using lib.csp;

using obmeno.persist;

namespace obmeno.pricefeed {
	//#########################################################################
	public class DistributeAgentDataTimer : ITimerProcess {
		private PriceQuoteConnector host;
		private int interval = 0;

		/// <summary>
		/// Starts at construction, so the first reset comes only after one full interval.
		/// </summary>
		private DateTime lastRunTime = DateTime.Now;

		//-------------------------------------------------------------------------
		//constructor: no interval, the timer stays inactive
		public DistributeAgentDataTimer(PriceQuoteConnector a_host) {
			host = a_host;
		}

		//-------------------------------------------------------------------------
		//constructor: this gets the interval as number of seconds
		public DistributeAgentDataTimer(PriceQuoteConnector a_host, int a_interval) {
			host = a_host;
			// Zero or negative leaves interval at 0, which makes run do nothing.
			if (a_interval > 0) this.interval = a_interval;
		}

		//-------------------------------------------------------------------------
		//logging method
		private void debugOut(object a_msg, params object[] a_param) {
			if (CSPPricefeedConnector.debugMode) {
				if (!(a_msg is string)) a_msg = a_msg.ToString();
				// Without parameters the message is logged unformatted, so braces in it need no
				// escaping.
				Logger.logMessage(a_param == null || a_param.Length == 0 ?
					(string)a_msg
					: string.Format((string)a_msg, a_param));
			}
		}

		#region ITimerProcess implementation

		//-------------------------------------------------------------------------
		//gets called every 1 second: resets the distribution count once the interval has passed
		public void run() {
			if (interval <= 0) return;
			DateTime now = DateTime.Now;
			// The next period counts from when the reset actually happened, so late calls push
			// later resets back. With interval 60 and a reset at 10:00:00, a call at 10:01:00.4
			// resets and the next reset comes no earlier than 10:02:00.4.
			if (lastRunTime.AddSeconds(interval) <= now) {
				lastRunTime = now;
				host.distributingAgentDataCount = 0;
			}
		}

		//-------------------------------------------------------------------------
		//get the interval in seconds for the next run
		public int getInterval() { return interval; }

		#endregion
	}
}
