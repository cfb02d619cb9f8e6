/*
 * Implements ITimerProcess with empty bodies: the constructor ignores its host, run and debugOut
 * do nothing, and getInterval returns 0.
 */
using System.Windows.Forms;
using obmeno.ui.util;
using obmeno.control;
using lib.util;

using obmeno.pricefeed;
using lib.fdap;

using Dapfor.Net.Ui;

using Janus.Windows.GridEX;

namespace obmeno.ui.sp
{
    public class DelayPriceQuoteTimer : ITimerProcess
    {
        public DelayPriceQuoteTimer(ViewSPOrderInputLadderTrade a_host)
        {
        }
        private void debugOut(object a_msg, params object[] a_param)
        {
        }
        public void run()
        {
        }
        public int getInterval()
        {
            return 0;
        }
    }
}
