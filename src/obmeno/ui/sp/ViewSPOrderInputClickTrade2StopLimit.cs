/*
 * Lets the user enter a stop trigger price for an order. setValue fills the description labels and
 * the price and colours the panel by side. Send writes the entered price into the order row that
 * ControlManager holds under CACC_ORDER, then stores that row back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using obmeno.order;

namespace obmeno.ui.sp
{
    public partial class ViewSPOrderInputClickTrade2StopLimit : lib.ui.control.UIView
    {
        #region designer

        public ViewSPOrderInputClickTrade2StopLimit()
            : base()
        {
            InitializeComponent();
        }

        #endregion

        #region controller, extend some events
        private void ViewSPOrderInputClickTrade2StopLimit_Load(object sender, EventArgs e)
        {
            txtStopPrice.Focus();
        }

        /// <summary>
        /// The side label is '≥(Stop)' only when a_bs_flag equals BS_BUY and '≤(Stop)' otherwise; a
        /// null flag throws. The background is then chosen from that label text, light steel blue
        /// for the buy label and misty rose otherwise, so colour and label always agree.
        /// </summary>
        public void setValue(
            decimal a_stop_trigger_price,
            string a_bs_flag,
            string a_product_id,
            decimal a_qty)
        {
            this.uiTextFieldStopOrder.Text = "Stop";
            this.txtStopPrice.Value = a_stop_trigger_price;
            this.uiLabelStopOrderDesBS.Text = a_bs_flag.Equals(constant.CACC_ORDER.BS_BUY) ? "≥(Stop)" : "≤(Stop)";
            this.uiLabelStopOrderDesProduct.Text = a_product_id;
            this.uiLabelStopOrderDesQty.Text = a_qty.ToString();

            //set the background color
            if (this.uiLabelStopOrderDesBS.Text.Equals("≥(Stop)"))
            {
                this.panel1.BackColor = this.uiLabelStopOrderDesBS.BackColor = this.uiTextFieldStopOrder.BackColor = this.txtStopPrice.TextBox.BackColor = this.uiLabelStopOrderDesProduct.BackColor = this.uiLabelStopOrderDesQty.BackColor = this.panel2.BackColor = System.Drawing.Color.LightSteelBlue;
            }
            else
            {
                this.panel1.BackColor = this.uiLabelStopOrderDesBS.BackColor = this.uiTextFieldStopOrder.BackColor = this.txtStopPrice.TextBox.BackColor = this.uiLabelStopOrderDesProduct.BackColor = this.uiLabelStopOrderDesQty.BackColor = this.panel2.BackColor = System.Drawing.Color.MistyRose;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            //store the stop price on the current order held by the control manager
            DataRow controlManagerCacc = (DataRow)ControlManager.getInstance().getControl(MtsConstants.CACC_ORDER);

            // With no order held the stop price is not written, yet setControl still runs and
            // stores null under CACC_ORDER.
            if (controlManagerCacc != null)
            {
                controlManagerCacc[constant.CACC_ORDER.STOP_PRICE] = getStopPrice();
            }


            ControlManager.getInstance().setControl(MtsConstants.CACC_ORDER, controlManagerCacc);
        }

        #endregion

        #region subfunction

        private decimal getStopPrice()
        {
            return this.txtStopPrice.decimalValue;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "ViewSPOrderInputClickTrade2StopLimit";
            this.Load += new System.EventHandler(this.ViewSPOrderInputClickTrade2StopLimit_Load);
            this.ResumeLayout(false);
        }
    }
}
