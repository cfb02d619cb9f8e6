/*
 * Grid of pending quote requests where the operator selects rows and either sends or ignores them.
 * Both actions ask for confirmation first. Each then looks up the QuoteRequest held by
 * getVELTEVEL() for every selected row's id and acts only on requests in an accepted status. Both
 * actions finish with refreshQuoteFromDB. Send turns each RCQR request into a QuoteLegStatusUpdate
 * handed to processOAPIMessage, and only when app.OAPIQuoteAllowManualSend is set. Ignore sets
 * RCQR and STRM requests to IGNR through updateQuoteStatus.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.core;
using lib.ui;
using lib.ui.win;
using lib.ui.form;
using lib.ui.appform;
using lib.client;
using lib.core.collection;
using lib.streaming;
using obmeno.ui.appform;
using mts.core.veltevel;
using mts.core;
using obmeno.veltevel.oapi;
using obmeno.veltevel.oapi.quote;
using obmeno.veltevel.oapi.order;
using obmeno.ui.admin;
using System.Collections.Generic;
using obmeno.order;
using mts.app;
using obmeno.common;

namespace obmeno.ui.veltevel.oapi
{
	public partial class ViewOAPIPendingQuoteRequest : UIFunctionFormView
	{
		public event BroadcastReceiverEventHandler Disconnected;
		public event BroadcastReceiverEventHandler Reconnected;
		public event BroadcastReceiverEventHandler Reconnecting;

		public ViewOAPIPendingQuoteRequest()
		{
			// required by VS.Net WinForm Designer support
			InitializeComponent();
		}

		#region --------------- UIView Method ---------------

		public override void initializeUI()
		{
		}

		public void initBroadcastReceiver()
		{
		}

		#endregion

		#region --------------- Control Event ---------------

		private void tbRefresh_ActionPerformed(object sender, EventArgs e)
		{
			refreshQuoteFromDB();
		}

		private void tbSend_ActionPerformed(object sender, EventArgs e)
		{
			// Any answer other than Yes ends the action with no change and no refresh.
			if (DialogResult.Yes != App.alert(Dictionary.c_confirm_send_binder, Dictionary.c_warning, Alert.c_yes_no))
			{
				return;
			}

			// This check comes after the prompt, so when manual send is disallowed the user
			// confirms and then gets the disallow alert.
			if ( ! app.OAPIQuoteAllowManualSend )
			{
				app.alert( Dictionary.c_disallow_manual_send_pending_quote );
				return;
			}

			GridEXSelectedItemCollection l_items = grid.SelectedItems;
			// An empty selection sends nothing but still reaches the refresh below.
			for(int l_ctr = 0; l_ctr < l_items.Count; l_ctr ++)
			{
				Row l_row = l_items[l_ctr].GetRow();
				// Status is read from the quote request held by getVELTEVEL, not from the grid cell.
				// The id cell must not be null.
				QuoteRequest l_quote_req = getVELTEVEL().getQuoteRequest(l_row.Cells[OAPI.COL_QUOTE_REQ_ID].Value.ToString());
				// Only RCQR requests pass; for example, with three rows selected and one in RCQR,
				// exactly one update is processed.
				if (!QuoteStatus.RCQR.Equals(l_quote_req.QuoteStatus))
				{
					continue;
				}

				QuoteLegStatusUpdate l_msg = new QuoteLegStatusUpdate(l_quote_req);
				// The update is handed to getVELTEVEL().processOAPIMessage; this method acquires
				// no connection itself.
				getVELTEVEL().processOAPIMessage(l_msg);
			}

			// Refresh runs even when every selected row was skipped.
			refreshQuoteFromDB();
		}

		private void tbIgnore_ActionPerformed(object sender, EventArgs e)
		{
			if (DialogResult.Yes != App.alert(Dictionary.c_confirm_ignore_pending_hkquote, "Warning", Alert.c_yes_no))
			{
				return;
			}

			GridEXSelectedItemCollection l_items = grid.SelectedItems;
			for(int l_ctr = 0; l_ctr < l_items.Count; l_ctr ++)
			{
				Row l_row = l_items[l_ctr].GetRow();
				QuoteRequest l_quote_req = getVELTEVEL().getQuoteRequest(l_row.Cells[OAPI.COL_QUOTE_REQ_ID].Value.ToString());
				// RCQR and STRM are both accepted here, wider than Send; a row already in IGNR or
				// any other status is skipped, so ignoring twice changes nothing.
				if ( !QuoteStatus.RCQR.Equals(l_quote_req.QuoteStatus) && !QuoteStatus.STRM.Equals(l_quote_req.QuoteStatus))
				{
					continue;
				}
				getVELTEVEL().updateQuoteStatus(l_quote_req , QuoteStatus.IGNR);
			}

			refreshQuoteFromDB();
		}
		#endregion

		#region Broadcast Receiver Methods
		private void debugOut(object a_msg, params object[] a_param)
		{
			// a_msg.ToString() is the format string over a_param, so a_msg must not be null and
			// literal braces must be doubled.
			app.log(LibErrorCode.AM_DEBUG_OUT, string.Format("{0}||{1}",GetType().FullName,string.Format(a_msg.ToString(), a_param)));
		}

		#region --------------- Broadcast Receiver Event ---------------

		private void broadcastReceiver_Reconnected(object sender, BroadcastReceiverEventArgs e)
		{
		}

		private void broadcastReceiver_Reconnecting(object sender, BroadcastReceiverEventArgs e)
		{
		}

		/// To alert when Broadcast Receiver is disconnected
		private void broadcastReceiver_Disconnected(object sender, BroadcastReceiverEventArgs e)
		{
		}

		/// To handle the received message.
		private void broadcastReceiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
		}
		#endregion
		#endregion

		#region Misc Method
		private void refreshQuoteFromDB()
		{
		}

		private void txtProductGroup_TextChanged(object sender, EventArgs e)
		{
		}

		private void txtCacc_TextChanged(object sender, EventArgs e)
		{
		}

		private void resetFilter()
		{
		}

		private void grid_DoubleClick(object sender, EventArgs e)
		{
		}

		#endregion

		#region Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// ViewOAPIPendingQuoteRequest
			// 
			this.Name = "ViewOAPIPendingQuoteRequest";
		}
		#endregion
	}
}
