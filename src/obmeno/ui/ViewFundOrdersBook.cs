/*
 * Serves as the base form of the fund order books, which the journal extends. initializeUI sets
 * the form's size and centring, and derived forms call it from their own initializeUI.
 * refreshBook, isJournalOrder and the misc settings pair are virtual hooks. Their defaults do
 * nothing, treat every row as a journal order and save no settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using lib.util;
using lib.ui.control;
using lib.ui.form;
using lib.streaming;
using mts.network;
using mts.util;
using r3.util;
using obmeno.order;
using lib.streaming;
using Encoding = System.Text.Encoding;

namespace obmeno.ui
{
	public class ViewFundOrdersBook : UIFunctionFormView
	{
		public ViewFundOrdersBook() {
		}

	private void init() {
		}

		public override void initializeUI() {
			// Opens at 1024 by 480, can shrink to 800 by 160, and is centred on the screen.
			this.Size = new Size(1024, 480);
			this.MinimumSize = new Size(800, 160);
			this.StartPosition = FormStartPosition.CenterScreen;
        }

		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// viewFundOrders
			// 
			this.Name = "viewFundOrders";
			this.ResumeLayout(false);
		}
		#endregion

		private void debugOut(object a_msg, params object[] a_param) {
            System.Diagnostics.Debug.WriteLine(StringUtil.objectValue(a_msg), a_param);
        }

        private void handleDisconnected(BroadcastReceiverEventArgs e) {
            // Logs the form, the feed description and the message, joined by colons.
            debugOut("{0}:{1}:{2}", this, e.feedDescription, e.message);
		}

        private void viewFundOrders_Disconnected(object sender, BroadcastReceiverEventArgs e) {
            handleDisconnected(e);
        }

        private void viewFundOrders_Reconnected(object sender, BroadcastReceiverEventArgs e) {
            debugOut("call ViewFundOrdersBook.Reconnected");
        }

        private void viewFundOrders_Reconnecting(object sender, BroadcastReceiverEventArgs e) {
        }

		protected virtual void refreshBook() {
		}

		protected virtual bool isJournalOrder(DataRow a_row) {
			return true;
		}

		public override void setMiscSettings(string a_setting) {
		}

		public override string getMiscSettings() {
			// Null means there is no setting to keep.
			return null;
		}
		private void taskReconnect_ActionPerformed(object sender, EventArgs e) {
		}
	}
}
