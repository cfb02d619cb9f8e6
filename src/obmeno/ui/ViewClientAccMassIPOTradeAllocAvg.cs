/*
 * A UIFunctionFormView screen with two nested data holders: TradeInfo for one trade and the
 * quantity still allocatable from it, and CaccAllocInfo for running totals per cacc_id plus a
 * TradeAllocationAction. Both holders set every quantity to zero in their constructors, so a total
 * read before anything is added is zero rather than unset. The grid, button, toolbar, key and load
 * handlers use the standard WinForms and GridEX event signatures, but their bodies are empty. The
 * lookup helpers return null, or true for the allocation check, so no state passes between calls.
 */
using System;
using System.Web;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;

using lib.ui;
using lib.ui.form;
using obmeno.common;
using obmeno.common.db;
using obmeno.common.dataType;
using lib.ui.appform;
using obmeno.common.utils;
using lib.config;
using obmeno.common.dbproc;
using lib.dapfor.base1.orm;
using Janus.Windows.GridEX;
using lib.ui.control;
using obmeno.common.dataset.relation;
using obmeno.common.archive;
using obmeno.ui.view;

namespace obmeno.ui
{
    public class ViewClientAccMassIPOTradeAllocAvg: UIFunctionFormView
    {

        /// <summary>
        /// One trade row. key comes from the constructor argument, the date, tslp_id and trade_seq
        /// fields stay at their defaults until assigned, and allocatable_qty starts at 0.0M.
        /// </summary>
        public class TradeInfo
        {
            public TradeInfo( String a_key)
            { key = a_key;  allocatable_qty =0.0M; }

            public String key;
            public String cacc_id;
            public DateTime trade_date;
            public String tslp_id;
            public decimal trade_seq;

            public Decimal allocatable_qty;
        }

        /// <summary>
        /// Per-account accumulator. The four totals start at 0.0M, so repeated additions such as
        /// 100 + 250 give 350 without a first-value check.
        /// </summary>
        public class CaccAllocInfo
        {
            public CaccAllocInfo(String a_cacc_id)
            {
                cacc_id = a_cacc_id;
                total_vol_qty = 0.0M;
                total_buy_qty = 0.0M;
                total_sell_qty = 0.0M;
                total_allocatable_qty = 0.0M;
            }

            public String cacc_id;
            public Decimal total_vol_qty;
            public Decimal total_buy_qty;
            public Decimal total_sell_qty;
            public Decimal total_allocatable_qty;

            /// <summary>
            /// Null until assigned. getCaccTradeAllocationAction below returns null for any account
            /// id, so filling this field from it still leaves null.
            /// </summary>
            public TradeAllocationAction action=null;
        }

        /// <summary>
        /// None of the buttons or the label is assigned in this class, so each of these fields
        /// holds null after construction.
        /// </summary>
        private UIButton btnAlloc;

        private UIButton btnAllocAll;

        private UIButton btnRemoveAlloc;

        private UIButton btnApproveAlloc;

        private UIButton btnRejectAlloc;

        private UILabel labApprovalReq;

        public ViewClientAccMassIPOTradeAllocAvg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only forwards to the base; this class releases nothing of its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        private void tbNew_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void retreiveTrades( DateTime a_date, String a_cacc_id )
        {
        }

        /// <summary>
        /// Overrides without calling base.initializeUI, so the base implementation does not run for
        /// this view.
        /// </summary>
        public override void initializeUI()
        {
        }

        private void gridAlloc_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }

        private void gridTrades_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }

        /// <summary>
        /// Returns null for every row, including a null row.
        /// </summary>
        private String getKey( DataRow a_row ) {
            return null;
        }

        private void checkAllocQty()
        {

        }

        private void refreshAllocQty()
        {
        }

        /// <summary>
        /// Returns null, not an empty dictionary, so enumerating the result without a null test
        /// throws NullReferenceException.
        /// </summary>
        private System.Collections.IDictionary getTradeInfoList( ) {
            return null;
        }

        private void gridAlloc_RecordsDeleted(object sender, EventArgs e)
        {
        }

        private void ViewClientAccTradeAllocAvg_Load(object sender, EventArgs e)
        {
        }

        private void btnRemoveAlloc_Click(object sender, EventArgs e)
        {

        }

        private void tbSave_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void btnAlloc_Click(object sender, EventArgs e)
        {

        }

        private void btnAllocAll_Click(object sender, EventArgs e)
        {
        }
        private void debugOut( object a_msg, params object[] a_param )
        {

        }

        private void gridTrades_LoadingRow(object sender, RowLoadEventArgs e)
        {

        }

        private void txtCacc_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void gridTrades_ApplyingFilter(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void ViewClientAccTradeAllocAvg_BeforeExit(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Returns true whatever the grids hold, so a test on it never reports a partial
        /// allocation.
        /// </summary>
        private bool isFullyAllocated()
        {
            return true;
        }

        protected void displaySaveBeforeFullyAllocatedWarning()
        {

        }

        public void setApproval( bool a_approve_allowed )
        {

        }

        private void btnGetIPOCacc_Click( object sender, EventArgs e ) {

        }

        private void reloadCaccTradeAllocationAction()
        {
        }

        private TradeAllocationAction getCaccTradeAllocationAction(String a_client_acc_id)
        {
            return null;
        }

        private void btnConfirmAlloc_Click(object sender, EventArgs e)
        {
        }

        private void btnRejectAlloc_Click(object sender, EventArgs e)
        {

        }

        private void updateAllocStatus(String a_status)
        {

        }

    }
}
