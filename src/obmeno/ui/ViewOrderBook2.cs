using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.client;
using lib.streaming;
using obmeno.order;
using obmeno.client;
using lib.core;
using obmeno.config;
using obmeno.data;
using lib.ui;
using lib.util;
using Janus.Windows.GridEX;
using lib.barcode;
using lib.gui;
using lib.ui.form;
using obmeno.level2core.util;
using Janus.Windows.CalendarCombo;

namespace obmeno.ui
{
	/// <summary>Summary description for ViewOrderBook.</summary>
	public class ViewOrderBook2 : UIFunctionFormView
	{  
        /// <summary>
        /// Opens as one window with a normal title bar.
        /// </summary>
        public ViewOrderBook2()
			: base(EnumFormLayout.SingleWindow_NormalTitle)
		{
		}
        #region InitialUI

		private void init()
		{
		}
        #endregion

        #region Component Designer Generated Code

        #region override UIFunctionFormView Function Block

        /// <summary> 
        /// Initialize the User Interface
        /// </summary>
        public override void initializeUI()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
        }
		#endregion
		#endregion

        #region Reconnect Function Block
		/// <summary>
		/// Prefixes each debug message with the view name; the call resolves to an inherited
		/// overload taking a string.
		/// </summary>
		private void debugOut(Object a_msg, params Object[] a_param)
		{
			base.debugOut("ViewOrderBook: " + a_msg, a_param);
		}
		
		private void handleDisconnected(BroadcastReceiverEventArgs e)
		{
		}
		
		private void viewOrder_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
		}

		private void viewOrder_Reconnected(object sender, BroadcastReceiverEventArgs e)
		{
		}

		private void viewOrder_Reconnecting(object sender, BroadcastReceiverEventArgs e)
		{
		}

		/// <summary>
		/// Clears the current list of orders and creates a broker query for flagged orders for 
		/// the flag types Buy or Sell and Confirmed only.
		/// </summary>
        protected virtual void refreshBook()
        {
        }
		#endregion

		#region isJournalOrder
		/// <summary>
		/// A lightweight goodOrder method. The check for partner flags is done at the broker query level.
		/// Avoids the extra overhead of checking whether each message is of the current flag group.
		/// </summary>
		protected virtual bool isJournalOrder(DSOrders.ordersRow a_order)
		{
			// checking already done at the broker query level.
			return true;
		}
        #endregion

        #region override UIBasicFormView Function Block
        public override void setMiscSettings(String a_setting)
        {
        }

        public override String getMiscSettings()
        {
            // No settings are saved for this view; setMiscSettings ignores what it is given.
            return null;
        }
        #endregion
        #region Control Event Handle Function Block
        /// <summary>
        /// Reconnect the client to sms journal
        /// </summary>
        private void taskReconnect_ActionPerformed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Empty, so live order updates do not change this view.
		/// </summary>
		private void viewOrder_OrderReceived(object sender, ViewOrders2.OrderEventArgs e)
		{
		}
        #endregion
    }
}
