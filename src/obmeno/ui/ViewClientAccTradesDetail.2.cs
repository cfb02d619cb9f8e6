/*
 * Shows the detailed trades of one client account and product. retrieveTrades fills the account,
 * buy/sell and product boxes and then retrieves the grid. A button derives the average price from
 * the nav cost and quantity boxes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.core;
using lib.ui;
using lib.ui.control;

namespace obmeno.ui
{
    public partial class ViewClientAccTradesDetail : UIView
    {
        public ViewClientAccTradesDetail() : base("client.position_summary2") { }

        #region Data functions

        /// <summary>
        /// The three text boxes are filled before panel_grid.retrieve is called.
        /// </summary>
        public void retrieveTrades(String a_cacc_id, String a_bs, String a_product_id)
        {
            txtClientAcc.Text = a_cacc_id;
            txtBuySell.Text = a_bs;
            txtProduct.Text = a_product_id;
            panel_grid.retrieve();
        }

        #endregion

        #region events
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCalcAvgPrice_Click(object sender, EventArgs e)
        {
            // Average price = nav cost / (qty / 100), rounded to 2 places. For example, nav cost
            // 1000 and qty 400 give 1000 / 4 = 250. A qty of 0 shows "0". Text that is not a
            // number makes Convert throw FormatException.
            if (Convert.ToInt32(txtQty.Text) != 0)
                txtAvgPrice.Text = Convert.ToString(System.Math.Round(Convert.ToDouble(txtNavCost.Text) / (Convert.ToInt32(txtQty.Text) / 100.0), 2));
            else
                txtAvgPrice.Text = "0";
        }
        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Initialize Component
        /// <summary>
        /// Styles the grid, buttons and the three text boxes, then sets the grid caption. It also
        /// fits the grid to the window and sets the tab order of the Ok and Close buttons.
        /// </summary>
        void InitializeComponent()
        {
            UILib.setDockPaddingPanel(this);
            UILib.setGrid(this.panel_grid);
            UILib.setButton(this.btnOK);
            UILib.setButton(btnCalcAvgPrice);
            UILib.setTextBox(this.txtClientAcc, false, true, 0);
            UILib.setTextBox(this.txtProduct, false, true, 0);
            UILib.setTextBox(this.txtBuySell, false, true, 0);
            this.panel_grid.setLabelText(language.getMessage("client_acc_product_details"));

            UILib.setDockPanel(this.tableLayoutPanel1);
            UILib.setDockPanel(this.tableLayoutPanel2);


            this.panel_grid.AutoSizeMode = lib.ui.control.PanelGrid.AutoSizeType.FitWindow;
            modifyUI();

            self.modifyTabOrder(
                "Ok", false, btnOK,
                "Close", false, btnClose
            );
        }
        #endregion
    }
}
