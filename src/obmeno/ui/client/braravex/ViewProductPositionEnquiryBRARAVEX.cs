/*
 * Adds a function form view for product position enquiry on UIFunctionFormView. Its designer part
 * declares a serializable Setting class and an empty designer setup. The event handlers and
 * setClientProduct leave the form unchanged, and getMiscSettings returns null, so there are no
 * settings to persist.
 */
using System;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using lib.message;
using lib.util;
using lib.util.value;
using lib.ui;
using lib.ui.control;
using lib.ui.data;
using lib.data;
using lib.ui.appform;

using mts.message;
using mts.product;
using mts.client;
using mts.quote;
using javaswing.ui.env;

namespace obmeno.ui.client.braravex
{
    public partial class ViewProductPositionEnquiryBRARAVEX : lib.ui.form.UIFunctionFormView
    {
        #region Constructors (1)

        public ViewProductPositionEnquiryBRARAVEX()
        {
            InitializeComponent();
        }

        #endregion //Constructors 

        #region Private Methods (9)

        public override void initializeUI()
        {

        }

        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
        }

        private void setDefaultFocus()
        {
        }
        private void txtProductCode_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void gridData_RowClick(object sender, MouseEventArgs e)
        {

        }
        private void btnFind_Click(object sender, System.EventArgs e)
        {
        }

        private void retrieveRecord()
        {
        }

        private void taskClear_ActionPerformed(object sender, System.EventArgs e)
        {

        }
        #endregion

        #region  interface routines (4) 


        public override void setMiscSettings(string a_setting)
        {
        }

        /// <summary>
        /// Returns null, so whatever saves this form's settings gets no setting string.
        /// </summary>
        public override String getMiscSettings()
        {
            return null;
        }
        #endregion


        private void timerBkgdRefresh_Tick(object sender, EventArgs e)
        {
        }

        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Public, so other screens can call it with an exchange code, a product code and a client
        /// account id. As written, none of the three values is stored.
        /// </summary>
        public void setClientProduct(string a_exchange_code, string a_product_code, string a_client_acc_id)
        {
        }
    }
}
