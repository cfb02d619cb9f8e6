/*
 * Reads per-product fee limits from Investment_Product_t for a form built on UIFunctionFormView.
 * Six Lookup methods each select one column (Min_sub_fee, Max_sub_fee, Min_redemp_fee,
 * Max_redemp_fee, Min_swt_fee, Max_swt_fee) through mv_cm.LookupString. Each call passes a new
 * TrdInvestmentProductBLClass and the ValueXmlTag.PRODUCT_ID key, and Util.initDec turns the
 * returned string into a decimal. Every query is built the same way: the product id goes through
 * escapeSqlValue and is inlined as a quoted literal, while @client_id stays in the text as a named
 * placeholder.
 */
using mts.trading;
using System;
using System.Data;

using lib.ui.form;
using lib.ui.events;
using lib.ui.control;
using lib.client;
using lib.common;
using Janus.Windows.GridEX;
using obmeno.control;
using obmeno.common;
using Janus.Windows.GridEX.EditControls;
using System.Windows.Forms;

namespace obmeno.ui {
    public class ViewFundSwitching : lib.ui.form.UIFunctionFormView {
        public ViewFundSwitching() {
        }

        public override void initializeUI() {
        }

        private void btnSave_Click(object sender, System.EventArgs e) {
        }

        private void txtCacc_ValidatedValueChanged(object sender, System.EventArgs e) {
        }

        void invokeAutoFillClientEnquiry(Object state)
        {
        }

        private void txtRedempBroker_Validated(object sender, System.EventArgs e) {
        }


        private void txtRedempBroker_LookupValueChanged(object sender, lib.ui.events.LookupValueChangedEventArgs e) {
        }

        private void txtRedempProductCode_Validated(object sender, EventArgs e)
        {
        }

        private void txtRedempProductCode_LookupValueChanging(object sender, lib.ui.events.LookupValueChangingEventArgs e) {
        }

        void handleBrokerChange(string a_broker, bool a_redemp)
        {
        }

        void AutoLookupFee()
        {
           
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each single quote, so the
        /// quote stays part of the value instead of ending the literal; for example A'B becomes
        /// A''B, and a value with no quotes comes back unchanged.
        /// </summary>
        static string escapeSqlValue(string a_value)
        {
            // A null input returns null instead of calling Replace on it, which would throw
            // NullReferenceException.
            return a_value == null ? null : a_value.Replace("'", "''");
        }

        /// <summary>
        /// Returns Min_sub_fee for the product as a decimal; LookupString yields a string, so the
        /// conversion is left to Util.initDec.
        /// </summary>
        decimal LookupMinSubFee(string a_client_acc_id, string a_product_id)
        {
            // Only the product id is spliced into the SQL, after escaping, between single quotes;
            // @client_id is left in the text as a named parameter token for the lookup call.
            return lib.util.Util.initDec(this.mv_cm.LookupString(new TrdInvestmentProductBLClass(), ValueXmlTag.PRODUCT_ID, a_product_id, "Select Min_sub_fee From Investment_Product_t Where Client_Id = @client_id and Product_id = '" + escapeSqlValue(a_product_id) + "' "));
        }
        /// <summary>
        /// Same lookup as LookupMinSubFee but selects Max_sub_fee; the WHERE clause is identical,
        /// so min and max are read from the same rows.
        /// </summary>
        decimal LookupMaxSubFee(string a_client_acc_id, string a_product_id)
        {
            return lib.util.Util.initDec(this.mv_cm.LookupString(new TrdInvestmentProductBLClass(), ValueXmlTag.PRODUCT_ID, a_product_id, "Select Max_sub_fee From Investment_Product_t Where Client_Id = @client_id and Product_id = '" + escapeSqlValue(a_product_id) + "' "));
        }
        /// <summary>
        /// Redemption counterpart of the subscription lookups, reading Min_redemp_fee with the same
        /// escaped product filter.
        /// </summary>
        decimal LookupMinRedemptionFee(string a_client_acc_id, string a_product_id)
        {
            return lib.util.Util.initDec(this.mv_cm.LookupString(new TrdInvestmentProductBLClass(), ValueXmlTag.PRODUCT_ID, a_product_id, "Select Min_redemp_fee From Investment_Product_t Where Client_Id = @client_id and Product_id = '" + escapeSqlValue(a_product_id) + "' "));
        }
        /// <summary>
        /// Reads Max_redemp_fee; the SQL differs from LookupMinRedemptionFee only in the selected
        /// column.
        /// </summary>
        decimal LookupMaxRedemptionFee(string a_client_acc_id, string a_product_id)
        {
            return lib.util.Util.initDec(this.mv_cm.LookupString(new TrdInvestmentProductBLClass(), ValueXmlTag.PRODUCT_ID, a_product_id, "Select Max_redemp_fee From Investment_Product_t Where Client_Id = @client_id and Product_id = '" + escapeSqlValue(a_product_id) + "' "));
        }
        /// <summary>
        /// Reads Min_swt_fee using the same lookup object, key tag and filter as the other five fee
        /// lookups.
        /// </summary>
        decimal LookupMinSwitchingFee(string a_client_acc_id, string a_product_id)
        {
            return lib.util.Util.initDec(this.mv_cm.LookupString(new TrdInvestmentProductBLClass(), ValueXmlTag.PRODUCT_ID, a_product_id, "Select Min_swt_fee From Investment_Product_t Where Client_Id = @client_id and Product_id = '" + escapeSqlValue(a_product_id) + "' "));

        }
        /// <summary>
        /// Reads Max_swt_fee; each lookup builds its own query string, so a change to the table
        /// name or filter must be repeated in all six.
        /// </summary>
        decimal LookupMaxSwitchingFee(string a_client_acc_id, string a_product_id)
        {
            return lib.util.Util.initDec(this.mv_cm.LookupString(new TrdInvestmentProductBLClass(), ValueXmlTag.PRODUCT_ID, a_product_id, "Select Max_swt_fee From Investment_Product_t Where Client_Id = @client_id and Product_id = '" + escapeSqlValue(a_product_id) + "' "));
        }      

        void RefreshTotalAmount()
        {
            
        }

        DataRow retrieveLatestValidOrder(String a_product_id, String a_client_acc_id)
        {
            return null;
        }

        private void txtRedempQty_TextChanged(object sender, System.EventArgs e) {
        }

        private void txtRedempQty_Validated(object sender, System.EventArgs e) {
        }

        void Reset()
        {
           
        }

        private void txtRedempFund_Validated(object sender, System.EventArgs e) {
        }

        private void txtSubsBroker_Validated(object sender, System.EventArgs e) {
        }

        private void txtSubsProductCode_Validated(object sender, System.EventArgs e) {
        }

        private void txtSubsProductCode_LookupValueChanging(object sender, lib.ui.events.LookupValueChangingEventArgs e) {
        }

        private void txtSubsFund_Validated(object sender, System.EventArgs e) {
        }

        private void txtSubsBroker_LookupValueChanged(object sender, lib.ui.events.LookupValueChangedEventArgs e) {
        }
        
        private void txtSubscriptionFee_Validated(object sender, EventArgs e) {
        }

        private void txtRedemptionFee_Validated(object sender, EventArgs e) {
        }

        private void txtSwitchingFee_Validated(object sender, EventArgs e){
        }

        private void txtSubsPercent_TextChanged(object sender, System.EventArgs e) {
        }

        private void txtSubsPercent_Validated(object sender, System.EventArgs e) {
        }

        void CheckDividendClass()
        {
        }

        private void txtDividendClass_ValueChanged(object sender, System.EventArgs e) {
            
        }

        bool IsInitialSubscription()
        {
            return true;
        }
        bool IsIntraSwitch()
        {
            return true;
        }

        void ToggleInterOrIntraSwitch(bool skip_dividend_class_check)
        {
        }

        /// <summary>
        /// Releases resources through the base form's Dispose; no extra cleanup is done at this
        /// level.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        void InitializeComponent() {
        }
        #endregion
    }
}
