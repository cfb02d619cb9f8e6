/*
 * Edits the normal condition: an optional trigger price, entered only while the trigger checkbox
 * is checked. setProductInfo stores the product row and runs initializeUI to set the tick step and
 * decimals. setCondition writes the price only when the trigger is enabled and checked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using lib.ui.control;
using obmeno.order;
using lib.core;

namespace obmeno.ui.sp
{
    public partial class ViewSPOrderInputConditionNormal : UIView {
        public ViewSPOrderInputConditionNormal() {
            InitializeComponent();
        }

        public void initializeUI()
        {
      
            this.txtPrice.Increment = this.productInfoRow[SPProductInfoTable.TICK_SIZE].ToDouble();
            this.txtPrice.DecimalPlaces = this.productInfoRow[SPProductInfoTable.DEC_IN_PRICE].ToInt();

            base.initializeUI();


        }
            
        private void gbPrice_Paint(object sender, PaintEventArgs e)
        {
            setGroupBoxBackgroundColor(sender, e);
        }

            
        public void setCondition(DSOrders.ordersRow a_row)
        {
            // A disabled or unchecked trigger leaves SP_REF_PRICE on the row untouched.
            if (cbTrigger.Enabled && cbTrigger.Checked)
            {
                a_row.SP_REF_PRICE = this.txtPrice.Value;
            }
        }
        public void setFields(DataRow a_row, OrderCondition a_cond)
        {   
            // When AO is false, the checkbox and price keep their current values.
            if (a_cond.AO)
            {
                cbTrigger.Checked = a_cond.AO;             
                this.txtPrice.Value = a_cond.StopPrice;
            }

        }
        public void cbTrigger_CheckedChanged(object sender, EventArgs e)
        {
            // The price can be edited only while the trigger is checked.
            this.txtPrice.Enabled = this.cbTrigger.Checked;
        }
        internal void setProductInfo(DataRow a_pro_row)
        {

            productInfoRow = a_pro_row;
            initializeUI();
        }
        public void resetValue()
        {
            // Resets the price before unchecking, so the field ends at zero and disabled.
            this.txtPrice.Value = 0;
            this.cbTrigger.Checked = false;
        }
    }
}
