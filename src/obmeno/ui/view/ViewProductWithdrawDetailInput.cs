/*
 * Row-input form for product withdrawal, titled from a resource string. When the quantity per
 * paper changes, it computes a quantity from the match quantity, the quantity combo and the paper
 * count. It passes that value with NoOfPaper to MtsUtil.getNoOfPaperFactor and shows the factor
 * minus one as the net paper count before refreshing the total. Input_BeforeOK keeps the form open
 * when fieldValidate fails.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using mts.component;
using mts.util;
using lib.util;
using lib.ui;
using lib.ui.funcview;

namespace obmeno.ui.view
{
    public partial class ViewProductWithdrawDetailInput : UIDetailDataRowInputView
    {
        #region Constructor and Initialize Function
        public ViewProductWithdrawDetailInput()
            : base()
        {
            this.Title = Resource.ORDER_PRODUCT_WITHDRAW;
            this.Load += new EventHandler(ViewProductWithdrawDetailInput_Load);
        }

        private void ViewProductWithdrawDetailInput_Load(object sender, EventArgs e)
        {
        }

        private void Input_BeforeOK(object sender, EventArgs e)
        {
            if (!this.fieldValidate())
            {
                // Clearing NeedClose before returning keeps the form open so the input can be
                // corrected.
                this.NeedClose = false;
                return;
            }

        }
        #endregion

        #region Overriden Methods
        private void txtQtyPerPaper_TextChanged(object sender, EventArgs e)
        {
            // An empty, zero or unparseable paper count only refreshes the total. This keeps the
            // division below from dividing by zero.
            if (StringUtil.isEmpty(this.txtNoOfPaper.Text) || string.Compare(this.txtNoOfPaper.Text, "0") == 0 || StringUtil.tryParseDecimal(this.txtNoOfPaper.Text) == 0)
            {
                this.updateTxtTotalQty();
                return;
            }
            
            // A zero or unparseable quantity stops here, before the calculation and before any
            // total refresh.
            if (StringUtil.tryParseDecimal(this.comboQty.Text) == 0)
                return;

            // Quantity per paper = match qty * qty / number of papers, truncated to int by
            // ToInt32. An empty or non-numeric match qty counts as zero.
            int num = MtsUtil.getNoOfPaperFactor(this.NoOfPaper, decimal.ToInt32(decimal.Divide(decimal.Multiply(StringUtil.tryParseDecimal(this.txtMatchQty.Text), decimal.Parse(this.comboQty.Text)), StringUtil.tryParseDecimal(this.txtNoOfPaper.Text))));

            // The paper count box is overwritten with NoOfPaper after the division has read it.
            this.txtNoOfPaper.Text = this.NoOfPaper.ToString();

            // A factor of 1 blanks the net count. Any other factor shows one less, so 4 gives 3.
            if (num != 1)
            {
                this.txtNetOfPaper.Text = (num - 1).ToString();
            }
            else
            {
                this.txtNetOfPaper.Text = "";
            }

            this.updateTxtTotalQty();
        }

        private void txtNoOfPaper_TextChanged(object sender, EventArgs e)
        {
        }

        
        private void updateTxtTotalQty()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
        #endregion
    }
}
