/*
 * A variant of the VELTEVEL order view whose reset leaves the market price option selected. Its
 * screen reset also clears the condition lookup and condition panel and the spread table code, and
 * it sets validity back to the first default.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using obmeno.order;
using lib.util;
using lib.data;
using lib.ui;

namespace obmeno.ui
{
    public class ViewOrderInputVELTEVEL1 : ViewOrderInputVELTEVEL
    {
        public ViewOrderInputVELTEVEL1()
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

        /// <summary>
        /// reset funds before display the screen
        /// </summary>
        protected override void resetValue()
        {
            base.resetValue();
            // rbPriceLimit is selected before rbMarket, so the market option is the one left
            // selected after the reset.
            rbPriceLimit.Select();
            rbMarket.Select();
        }

        public override void resetScreen()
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

            lkup4Condition.Text = "";
            UITools.setLookUpButtonSameWithComboBox(lkup4Condition);
            viewOrderInputCondition.clear();

            // Validity goes back to the first entry of m_default_valid_type, the same default that
            // resetValue uses, and the side combo goes back to its first item.
            cmbValidity.SelectedValue = m_default_valid_type[0].ToString();
            cmbBS.SelectedIndex = 0;
            cmbSpreadTableCode.Text = "";
            txtPrice.Text = "";
            txtQty.Text = "";
        }
    }
}
