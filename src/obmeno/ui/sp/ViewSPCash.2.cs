/*
 * A cash view for one client account, built on UIView, that shows per-currency rows in tableCash
 * and takes live updates from a broadcast stream. The constructor lays out the controls, reads the
 * position-update host and port from the application configuration, and opens a BroadcastReceiver.
 * The message, close, reconnect and reconnecting handlers are attached only after a successful
 * open. Each incoming message becomes a CashEntry and is passed to addCash. setCash takes an
 * account id and a DataTable of starting rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using lib.core;
using welrevia.datasources;
using lib.ui;
using lib.hints;
using lib.streaming;
using lib.client;

using Dapfor.Net.Ui;
using lib.client.BecComponent;
using obmeno.order;
using welrevia.test;
using lib.ioh;
using System.Data.OleDb;

namespace obmeno.ui.sp
{
    public class ViewSPCash : lib.ui.control.UIView
    {
        private System.ComponentModel.IContainer components;

        private lib.streaming.BroadcastReceiver broadcastReceiver;

        private string clientAccId;

        public ViewSPCash()
        {
            InitializeComponent();

            {
                // A failure in reading the configuration, parsing the port or opening the receiver
                // is logged and shown to the user. The view is still created, with
                // broadcastReceiver left null or open but unsubscribed.
                try
                {
                    lib.core.Config appConfig = lib.core.App.Instance.Config;
                    string host = appConfig.getString("hqHostUpdatePosition");
                    // The port stays text until Convert.ToInt32 parses it at the open call. A
                    // non-numeric value throws FormatException into the catch, and a null string
                    // becomes 0.
                    string port = appConfig.getString("hqPortUpdatePosition");

                    broadcastReceiver = new BroadcastReceiver(new BroadcastReceiverCallback());

                    // When open returns false, no handler is attached, so no messages, disconnects
                    // or reconnects reach this view from that receiver.
                    if (broadcastReceiver.open(host, Convert.ToInt32(port)))
                    {
                        broadcastReceiver.MessageReceived += new BroadcastReceiverEventHandler(broadcastReceiver_MessageReceived);
                        broadcastReceiver.Closed += new BroadcastReceiverEventHandler(broadcastReceiver_Disconnected);
                        broadcastReceiver.Reconnected += new BroadcastReceiverEventHandler(broadcastReceiver_Reconnected);
                        broadcastReceiver.Reconnecting += new BroadcastReceiverEventHandler(broadcastReceiver_Reconnecting);
                        debugOut("Hq Server connected: " + host + ":" + port);
                    }
                    else
                    {
                        debugOut("Cannot connect to Hq Server: " + host + ":" + port);
                        MessageBox.Show("Cannot connect to Hq Server: " + host + ":" + port);
                    }
                }
                catch (Exception ex)
                {
                    debugOut("Hq Server connection failure: " + ex.Message);
                    MessageBox.Show("Hq Server connection failure: " + ex.Message);
                }
            }
        }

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

        /// <summary>
        /// Runs once per broadcast message. The CashEntry amount fills both a_amt and
        /// a_uncleared_amt, and clientRate goes in as the rate. For example, an entry with amount
        /// 500 reaches addCash as 500 and 500.
        /// </summary>
        private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
            CashEntry cash = e.getCashEntry();

            addCash(cash.tradeMsgId, cash.ccyCode, cash.amount, cash.clientRate, cash.baseAmount, cash.amount);
        }

        public void refreshScreenSetting()
        {
        }

        private void grid_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        protected System.Data.DataSet dataSet;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        public System.Data.DataTable tableCash;
        private UIGridColumnStyle gsCcy;
        private UIGridColumnStyle gsPrevAmt;
        private UIGridColumnStyle gsIO;
        private UIGridColumnStyle gsAmt;
        private UIGridColumnStyle gsUnclearedAmt;
        private UIGridColumnStyle gsRate;
        private UIGridColumnStyle gsBaseAmt;
    }
}
