/*
 * Order-entry form that pins the exchange code to "14" when its UI initialises and clears only the
 * product name on reset. Every other override it declares returns at once without calling the base
 * class, so base behaviour for colouring, screen reset, value pre-filling and settings is skipped.
 * Its event handlers have empty bodies.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ConnectSchema;
using DatabaseConnection;
using Lib.Fun;
using lib.ui;
using lib.util;
using mts.lib.message;
using mts.lib.csv;

namespace obmeno.ui.client.WELDAZO
{
    public class ViewOrderInputVELTEVEL14WELDAZO : ViewOrderInputVELTEVEL
    {
        public ViewOrderInputVELTEVEL14WELDAZO()
        {
        }

        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            // No components are created here, so disposal is left entirely to the base class.
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
        }

        //ViewOrderInputVELTEVEL had override function
        public override void initializeUI()
        {
            // The base initializeUI is not called, so this single assignment is all the UI setup
            // this form does.
            this.m_exchange.Value = "14";

            return;
        }

        protected override void resetValue()
        {
            // Only the product name box is cleared; other inputs keep whatever they held.
            txtProductName.Text = "";
            return;
        }

        protected override void setBSColor(string l_bs)
        {
            // Returning without calling the base means the buy/sell value passed in has no visible
            // effect on this form.
            return;
        }

        public override void resetScreen()
        {
            return;
        }

        protected void setDefaultBackColor()
        {
            return;
        }

        private void debugOut(object a_msg,
                              params object[] a_param)
        {
            return;
        }

        private void btnCaccLookup_Click(object sender,
                                         EventArgs e)
        {
        }

        public override void setValue(string a_bs,
                                       string a_exchange,
                                       string a_product_code,
                                       string a_client_acc_code,
                                       string a_order_type,
                                       decimal a_price,
                                       decimal a_qty,
                                       string a_condition,
                                       DataRow a_cacc_order_row,
                                       string a_validity,
                                       DateTime a_expiry_date)
        {
            // All eleven arguments are ignored, so a caller pre-filling an order sees none of its
            // values appear.
            return;
        }

        protected override void setMiscSettings(ViewOrderInput.Setting a_setting)
        {
            // Settings are neither applied from nor written to the Setting object, so nothing
            // carries over between sessions.
            return;
        }

        protected override void getMiscSettings(ViewOrderInput.Setting a_setting)
        {
            return;
        }

        private void txtProduct_KeyDown(object sender,
                                        KeyEventArgs e)
        {
            // Key presses and buy/sell toggles routed to these handlers are accepted but do
            // nothing.
            return;
        }

        private void rbSell_CheckedChanged(object sender,
                                           EventArgs e)
        {
            return;
        }

        private void rbBuy_CheckedChanged(object sender,
                                          EventArgs e)
        {
            return;
        }

        private void txtCacc_KeyDown(object sender,
                                     KeyEventArgs e)
        {
        }

        private void btnClear_Click(object sender,
                                    EventArgs e)
        {
            return;
        }
    }
}
