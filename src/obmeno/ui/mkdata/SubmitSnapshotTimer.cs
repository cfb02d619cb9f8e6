/*
 * A timer process whose run only stores the current time in lastRunTime. getInterval returns the
 * interval passed to the two-argument constructor, or zero when the one-argument constructor is
 * used. Neither constructor keeps the host view.
 */
using lib.util;
using lib.client;
using System;
using obmeno.ui.price;

namespace obmeno.ui.mkdata
{
    public class SubmitSnapshotTimer : ITimerProcess
    {
        private int interval;
        private DateTime lastRunTime;

        public SubmitSnapshotTimer(ViewMarketDataDetail a_host)
        {
        }

        public SubmitSnapshotTimer(ViewMarketDataDetail a_host, int a_interval)
        {
            interval = a_interval;
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        public void run()
        {
            lastRunTime = DateTime.Now;
        }

        public int getInterval() { return interval; }
    }
}
