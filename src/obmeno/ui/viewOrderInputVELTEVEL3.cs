/*
 * A VELTEVEL order view with buy and sell buttons that send the adapter's side constants, and a
 * hold check box that sets m_hold_q_flag. It also has a sell-side maximum quantity button and a
 * cancel-all button for the current product and client account. Cancel-all first checks the
 * account's product parameters and reports the outcome through a message view. setBSColor maps the
 * incoming side onto the side combo, and resetScreen clears the inputs and the hold box under a
 * wait cursor before focusing the product box.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using obmeno.order;

using lib.util;
using lib.ui;
using lib.data;

namespace obmeno.ui
{
    public partial class ViewOrderInputVELTEVEL3 : ViewOrderInputVELTEVEL
    {
        public ViewOrderInputVELTEVEL3() 
            : base()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        ///////////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////// overwrite base class ///////////////////////////////
        ///////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// initialize the member UI's value
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();
        }

        /// <summary>
        /// reset the member UI's value
        /// </summary>    
        protected override void resetValue()
        {
            base.resetValue();
        }

        /// <summary>
        /// Buy and sell map to themselves; any other value, null included, selects sell short.
        /// </summary>
        protected override void setBSColor(string l_bs)
        {
            if (l_bs == Definition.c_BS_BUY)
            {
                cmbBS.SelectedValue = Definition.c_BS_BUY;
            }
            else
            {
                // all other two kind of orders returned
                if (l_bs == Definition.c_BS_SELL)
                {
                    cmbBS.SelectedValue = Definition.c_BS_SELL;
                }
                else
                {
                    cmbBS.SelectedValue = Definition.c_BS_SELL_SHORT;
                }
            }
        }

        protected void btnBuy_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Sends OrderInputAdapterVELTEVEL2.BS_BUY rather than a literal code. The wait
                // cursor comes back in finally even if the send throws.
                sendOrder(OrderInputAdapterVELTEVEL2.BS_BUY);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected void btnSell_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                sendOrder(OrderInputAdapterVELTEVEL2.BS_SELL);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Clean up controls
        /// </summary>
        public override void resetScreen()
        {
            // The clearing runs under a wait cursor that finally restores, and it ends with focus
            // on the product box.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                lkup4Product.Text = "";
                UITools.setLookUpButtonSameWithComboBox(lkup4Product);
                txtProduct.Text = "";
                ucLblProductDesc.Value = "";

                lkup4ClientAcc.Text = "";
                UITools.setLookUpButtonSameWithComboBox(lkup4ClientAcc);
                txtClientAcc.Text = "";
                ucLblClient.Value = "";

                lkup4ClientOrderType.Text = "";
                UITools.setLookUpButtonSameWithComboBox(lkup4ClientOrderType);
                txtClientOrderType.Text = "";
                ucLblOrderType.Value = "";

                txtPrice.Text = "";
                txtQty.Text = "";

                cbHold.Checked = false;

                txtProduct.Focus();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        ///////////////////////////////////////////////////////////////////////////////////////
        /////////////////////////////////// event handler /////////////////////////////////////
        ///////////////////////////////////////////////////////////////////////////////////////

        private void ViewOrderInputVELTEVEL3_FormKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F5 opens the client order type lookup only while that lookup is visible.
                case Keys.F5:
                    if (lkup4ClientOrderType.Visible)
                        lkup4ClientOrderType.performClick();
                    break;
            }
        }

        private void setHoldFlag()
        {
            // A checked hold box stores HOLD_BUY_SELL_ENABLED; an unchecked one stores an empty
            // string.
            m_hold_q_flag = cbHold.Checked ? OrderInputAdapterVELTEVEL2.HOLD_BUY_SELL_ENABLED : "";
        }

        private void cbHold_CheckedChanged(object sender, EventArgs e)
        {
            setHoldFlag();
        }

        private void btnSellMaxQty_Click(object sender, EventArgs e)
        {
            // Always asks for the sell-side maximum, whatever cmbBS shows.
            UITools.execMaxQty(m_adapter.getProduct(txtProduct.Text),
                                        m_adapter.getClientAcc(txtClientAcc.Text),
                                        txtPrice.Text, txtQty, BS.SELL);
        }

        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            cancelAllOrders();
        }

        private lib.data.ParameterRow getCaccProductParam()
        {
            // Parameters are looked up by the exchange and product text as typed.
            return m_adapter.getCaccProductParam(txtExchange.Text, txtProduct.Text);
        }

        private void cancelAllOrders()
        {
            lib.data.ParameterRow l_row = getCaccProductParam();

            // A missing row or a blank first field fails the check: ORD159 is shown and nothing is
            // cancelled.
            if (l_row == null || l_row.get1() == null || l_row.get1().Trim().Length == 0)
            {
                UITools.showMessageBox(obmeno.lang.ErrorMessageMTS.ORD159, this.Text);
                return;
            }

            obmeno.client.MsgView1 l_msg = new obmeno.client.MsgView1();;

            try
            {
                // The message view is passed into CancelInfo together with the typed product and
                // client codes, and the result message is appended to that same view.
                OrderInputUtility.CancelInfo l_info = new OrderInputUtility.CancelInfo(l_msg);

                l_info.product = txtProduct.Text;
                l_info.client = txtClientAcc.Text;

                if (OrderInputUtility.CancelAllByProduct(l_info))
                    l_msg.appendMsg(obmeno.lang.ErrorMessageMTS.ERR999);
                else
                    l_msg.appendMsg(obmeno.lang.ErrorMessageMTS.ORD165);
            }
            finally
            {
                // The view is shown only when it holds messages, and because this is a finally
                // block it is shown even if CancelAllByProduct throws.
                if (l_msg.getMsgCount() > 0)
                    l_msg.displayMsg();
            }
        }
    }
}
