/*
 * A UIView subclass with public entry points initializeUI and setCash, the latter taking an
 * account id and a DataTable, plus private handlers whose signatures fit broadcast-receiver
 * reconnected, reconnecting, disconnected and message events and a grid cell-paint event. Dispose
 * is the only method with a statement, and it passes the disposing flag straight to the base
 * class.
 */
using System.Data;
using System.Runtime.CompilerServices;

using Dapfor.Net.Ui;

using obmeno.common;
using mts.dde;
using obmeno.streaming.BroadcastNotifier;
using mts.util;

using lib;
using lib.ui.control;
using lib.util;

using lib.streaming;
using lib.ui.grid;
using lib.rpc;
using Newtonsoft.Json;

namespace obmeno.ui.sp
{
    public class ViewSPCash : UIView
    {
        public ViewSPCash()
        {
        }

        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so each call runs in
        /// its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private void addCash(string a_trade_msg_id, string a_ccy, decimal a_amt, decimal a_rate, decimal a_base_amt, decimal a_uncleared_amt)
        {

        }


        public override void initializeUI()
        {
        }

        public void setCash(string a_client_acc_id, DataTable a_table)
        {
        }

        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void refreshScreenSetting()
        {
        }

        private void grid_PaintCell(object sender, PaintCellEventArgs e)
        {
        }


        protected override void Dispose(bool disposing)
        {
            // Both paths, an explicit dispose (disposing true) and finalization (disposing false),
            // reach the base class here so it can release what it owns.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
