/*
 * Queries intake trade volume for the chosen exchange, account and product. Validating the account
 * or product box, changing the exchange, the Refresh button and Enter in the volume box all start
 * the flow. getTradeVol refuses on non-trading days and otherwise calls validateInput.
 * validateInput checks the exchange and sends a trade_volume query, and a failure is retried once
 * after a pause before the error is reported.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using lib.core;
using lib.fix.veltevel;
using lib.data;
using bsmart.common;
using Janus.Windows.GridEX;
using lib.ui;
using lib.common;
using lib.client.message;
using Newtonsoft.Json;
using obmeno.order;

#pragma warning disable 108

namespace obmeno.ui
{
	/// <summary>
	/// Looks up intake trade volume for VELTEVEL or HKFE and resends the query whenever exchange,
	/// account or product is validated.
	/// </summary>
	public class ViewTradeVolume : lib.ui.form.UIFunctionFormView
	{
		public ViewTradeVolume()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            init();
        }

		public override void initializeUI()
		{
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewTradeVolume
            // 
            this.Name = "ViewTradeVolume";
            this.ResumeLayout(false);

        }
        #endregion

        protected void init()
        {
            // The first exchange entry is selected before the validation handlers are attached.
            txtExchange.SelectedIndex = 0;
            txtClientACC.OnValidated += new EventHandler(txtClientACC_OnValidated);
            txtProduct.OnValidated += new EventHandler(txtProduct_OnValidated);
            txtExchange.OnValidated += new EventHandler(txtExchange_ValueChanged);
        }

        private void txtClientACC_OnValidated(object sender, EventArgs e)
        {
            Validate(txtExchange.ToString());
        }

        private void txtProduct_OnValidated(object sender, EventArgs e)
        {
            Validate(txtExchange.ToString());
        }

        protected void getTradeVol()
        {
            string l_ex = txtExchange.Text;
            bool l_off_day = mw.mgr.FrontEnd.isOffDay(l_ex, bsmart.common.Utilities.getCurrentDateTime(l_ex));
            if (l_off_day)
            {
                mw.setMsgPanelRedMsg("Lookup function NOT available for non-trading days!");
                return;
            }

            mw.setMsgPanelMsg("Loading trade intake volume...");
            bool l_ok = false;
            // With retryCount 2, at most two attempts run. A first failure sleeps 2 seconds and
            // shows "Retry left: 1". A second failure sleeps again, shows "Retry left: 0" and ends
            // the loop. Thread.Sleep blocks the calling thread, so the form does not respond
            // during the pauses.
            int retryCount = 2;
            while (l_ok == false && retryCount > 0)
            {
                // The input checks run again on each retry, so a missing or wrong exchange still
                // costs both pauses before the error appears.
                l_ok = validateInput();
                if (l_ok == false)
                {
                    System.Threading.Thread.Sleep(2000);
                    retryCount--;
                    mw.setMsgPanelMsg("Retry left: " + retryCount);
                }
            }

            if (l_ok == false)
            {
                mw.setMsgPanelErrMsg("Lookup function is not avalable.");
            }
            else
            {
                mw.setMsgPanelMsg();
            }
        }

        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
            //update timeZone
            if (txtExchange.QueryFields("ex_id").Length > 0)
            {
                // Any non-empty ex_id sets the shared static dayLightName on DateTimeTextBox.
                DateTimeTextBox.dayLightName = "2399-12-31";
            }
            // The notice volume label and box are shown only when ex_id starts with "HKFE", and
            // hidden for every other exchange.
            bool l_is_hkfe = txtExchange.QueryFields("ex_id").StartsWith("HKFE");
            lblIntakeNoticeVol.Visible = l_is_hkfe;
            txtNoticeVol.Visible = l_is_hkfe;

            getTradeVol();
        }

        private bool validateInput()
        {
            if (bsmart.common.Utilities.isNull(txtExchange.Text))
            {
                mw.setMsgPanelRedMsg("Incomplete inputs");
                return false;
            }
            else if (!txtExchange.Text.Equals("VELTEVEL") && !txtExchange.Text.Equals("HKFE"))
            {
                mw.setMsgPanelRedMsg("Wrong exchange");
                return false;
            }
            SendHandler l_sender = new SendHandler(mw);
            l_sender.Method = "QUERY";
            l_sender.Target = "trade_volume";
            l_sender.add("trade_exchange", txtExchange.Text);
            l_sender.add("trade_account", txtClientACC.TextBox.Text);
            l_sender.add("trade_product", txtProduct.TextBox.Text);

            // The result is whatever send() returns, and it decides whether getTradeVol retries.
            return l_sender.send();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            getTradeVol();
        }

        private void txtTradeVol_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is carriage return. Marking it handled stops the box from processing
            // the key before the lookup runs.
            if ((int)e.KeyChar == 13)
            {
                e.Handled = true;
                getTradeVol();
            }
        }
    }
}
