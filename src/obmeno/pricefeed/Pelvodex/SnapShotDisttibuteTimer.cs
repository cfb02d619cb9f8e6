/*
 * A timer task bound to a MarketDataAgent. getInterval hands the timer the period fixed at
 * construction, and run is the action for each tick.
 */
using lib.util;
using lib.cfg;
using lib.db;
using lib.log;
using lib.topic;
using lib.sm;
using lib.nm;
using lib.nm.tcp;

using mts.business.product;

namespace obmeno.pricefeed.Pelvodex
{
  /// <summary>
  /// This task will resend the snapshot every interval time.
  /// </summary>
  public class SnapShotDisttibuteTimer : ITimerProcess
  {
    MarketDataAgent agent = null;
    int Interval;
    public SnapShotDisttibuteTimer(MarketDataAgent a_agent, int a_Interval)
    {
      agent = a_agent;
      // Stored as given, with no range check.
      this.Interval = a_Interval;
    }
    public void run()
    {
    }
    public int getInterval()
    {
      return Interval;
    }
  }//class
}//namespace
