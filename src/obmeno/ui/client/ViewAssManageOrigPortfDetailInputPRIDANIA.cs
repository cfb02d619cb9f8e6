/*
 * A row input view built on UIDetailDataRowInputView. It handles validation of a product field,
 * text changes in the average cost, quantity and exchange boxes, an add-product button, and the
 * base class's BeforeOK and DataRowChanged events. setTotalAmount takes no parameters and returns
 * nothing, so any effect it has comes through the view's own fields or controls.
 */
using lib.ui;
using lib.ui.appform;
using System;
using System.Windows.Forms;

namespace obmeno.ui.client
{
    public class ViewAssManageOrigPortfDetailInputPRIDANIA : UIDetailDataRowInputView
    {
        public ViewAssManageOrigPortfDetailInputPRIDANIA()
        {
        }

        /// <summary>
        /// WinForms raises Validated only after Validating finished without being cancelled, so
        /// this sees input that passed validation.
        /// </summary>
        private void txtProduct_Validated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// TextChanged fires on every edit, including each keystroke, so this runs on partial input
        /// while the user types.
        /// </summary>
        private void txtAvgCost_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtQty_TextChanged(object sender, EventArgs e)
        {
        }

        private void setTotalAmount()
        {
        }

        private void btnAddProduct_Click(object sender, EventArgs e)
        {
        }

        private void txtExchange_TextChanged(object sender, EventArgs e)
        {
        }

        private void ViewAssManageOrigPortfDetailInputPRIDANIA_BeforeOK(object sender, EventArgs e)
        {
        }

        private void ViewAssManageOrigPortfDetailInputPRIDANIA_DataRowChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
