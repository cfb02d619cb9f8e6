/*
 * Extends the VELTEVEL order-entry view with a count box and its label, which are laid out in
 * InitializeComponent and checked in txtNum_Validating. Before an order is sent, sendOrderBefore
 * switches entry to uiRadioButton2 for three direction codes. sendOrderAfter adds nothing after
 * the send.
 */
namespace obmeno.ui.client
{
    using lib.core;
    using lib.ui.control;
    using lib.util;
    using obmeno.order;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Order-entry view for VELTEVEL that adds a count box, txtNum, which is checked against the
    /// entered quantity.
    /// </summary>
    public class WELREVIAViewOrderInputVELTEVELMulti : ViewOrderInputVELTEVEL
    {
        private IContainer components;
        private UINumericTextBox txtNum;
        private UILabel uiLabel8;

        public WELREVIAViewOrderInputVELTEVELMulti()
        {
            this.InitializeComponent();
            if (Define.CSDEBUG)
            {
                base.Name = "WELREVIAViewOrderInputVELTEVELMulti";
            }
        }

        private void InitializeComponent()
        {
            this.uiLabel8 = new UILabel();
            this.txtNum = new UINumericTextBox();
            base.SuspendLayout();
            this.uiLabel8.BackColor = Color.Transparent;
            this.uiLabel8.ForeColor = Color.Black;
            this.uiLabel8.Location = new Point(8, 0x94);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new Size(80, 0x18);
            this.uiLabel8.parentControl = this;
            this.uiLabel8.Text = "NumOf";
            this.txtNum.BackColor = Color.White;
            this.txtNum.Location = new Point(0x5c, 0x94);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new Size(0x58, 0x18);
            this.txtNum.parentControl = this;
            this.txtNum.Validating += new CancelEventHandler(this.txtNum_Validating);
            base.Controls.Add(this.txtNum);
            base.Controls.Add(this.uiLabel8);
            base.Name = "WELREVIAViewOrderInputVELTEVELMulti";
            base.Size = new Size(0x190, 0x144);
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void sendOrderAfter(OrderInputInfo a_input_info, OrderReturnInfo a_info)
        {
        }

        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            try
            {
                // Any direction other than these three returns with no message and leaves the
                // entry mode unchanged.
                if (!(a_info.directionCode == Define.DIRECTION_SWAP_BUY) && !(a_info.directionCode == Define.DIRECTION_ALL_MOVE_BUY) && !(a_info.directionCode == Define.DIRECTION_ALL_MOVE_SELL))
                {
                    return;
                }
                MessageBox.Show("此种买卖方向不支持拆单方式录入\r\n改为联动方式录入！", "SECM Trader", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // This method only changes the radio button and does not cancel the send; an
                // exception is logged rather than rethrown.
                this.uiRadioButton2.Checked = true;
            }
            catch (Exception exception)
            {
                Logger.error("Program", CodeRepository.getCurrentMethodName(), exception.ToString());
            }
        }

        private void txtNum_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                // Because of Trim, a box holding only spaces counts as empty; setting e.Cancel
                // keeps focus in the box until the value is fixed.
                if (this.txtNum.txtValue.Text.Trim() == "")
                {
                    MessageBox.Show("请输入拆分委托的张数！", "SECM Trader", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtNum.txtValue.Focus();
                    e.Cancel = true;
                }
                else if (String.Equals((this.isHQS) ? Define.PRODUCT_KIND_HQHS : Define.PRODUCT_KIND_H, this.currentProduct, StringComparison.OrdinalIgnoreCase) && (mu.division(mu.Safe_Double(this.txtQty.getValue()), ((double)this.standardLot[this.tabControl1.SelectedIndex]), 6) > mu.Safe_Double(this.txtNum.getValue())))
                {
                    // Reached only for the product kind picked by isHQS, compared
                    // case-insensitively, when quantity divided by the selected tab's standard lot
                    // exceeds the count. For example, quantity 5000 with lot 1000 gives 5, so a
                    // count of 4 is rejected and a count of 5 is accepted.
                    MessageBox.Show("委托拆分总张数不能小于委托总张数！", "SECM Trader", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.txtNum.txtValue.Focus();
                    e.Cancel = true;
                }
            }
            catch (Exception exception)
            {
                // An exception is logged and leaves e.Cancel unset, so focus can leave the box.
                Logger.error("Program", CodeRepository.getCurrentMethodName(), exception.ToString());
            }
        }
    }
}
