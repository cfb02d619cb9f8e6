/*
 * A UIFunctionFormView screen with nested TradeInfo records for single trades and CaccAllocInfo
 * accumulators holding volume, buy, sell and allocatable totals per cacc_id. Both constructors
 * zero their quantities, so every sum starts from 0.0M. The event handlers and helpers have empty
 * bodies, including the public retreiveTrades and setApproval. The key, dictionary, action and
 * table helpers all return null, so calls share no state.
 */
using System;
using System.Web;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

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
    public class ViewClientAccTradeAllocNew: UIFunctionFormView
    {

        /// <summary>
        /// One trade row. key is the constructor argument, allocatable_qty starts at 0.0M, and the
        /// date, tslp_id and trade_seq fields keep their defaults until assigned.
        /// </summary>
        public class TradeInfo
        {
            public TradeInfo( String a_key)
            { key = a_key; allocatable_qty =0.0M; }

            public String key;
            public String cacc_id;
            public DateTime trade_date;
            public String tslp_id;
            public decimal trade_seq;

            public Decimal allocatable_qty;
        }

        /// <summary>
        /// Per-account totals, all zeroed at construction so additions need no first-value check;
        /// for example, adding buys of 100 and 250 leaves total_buy_qty at 350.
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
        }

        /// <summary>
        /// These buttons and the label are not assigned anywhere in this class, so each field is
        /// null after construction.
        /// </summary>
        private UIButton btnAlloc;

        private UIButton btnAllocAll;

        private UIButton btnRemoveAlloc;

        private UIButton btnApproveAlloc;

        private UIButton btnRejectAlloc;

        private UILabel labApprovalReq;


        public ViewClientAccTradeAllocNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Forwards straight to the base; nothing owned by this class is released here.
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

        public void retreiveTrades( DateTime a_date, String a_cacc_id )
        {
        }

        /// <summary>
        /// Overrides without calling base.initializeUI, so the base setup does not run for this
        /// view.
        /// </summary>
        public override void initializeUI()
        {
        }

        private void btnAlloc_Click(object sender, EventArgs e)
        {

        }

        private void btnAllocAll_Click(object sender, EventArgs e)
        {
        }

        private void gridAlloc_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }

        private void gridTrades_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }

        private String getKey( DataRow a_row ) {
            return null;
        }

        /// <summary>
        /// Returns null, not an empty array, so a caller indexing the result must check for null
        /// first.
        /// </summary>
        private object[] getKeyArray(DataRow a_row)
        {
            return null;
        }


        private void checkAllocQty()
        {
            
        }

        private void refreshAllocQty()
        {
        }

        private void debugOut( object a_msg, params object[] a_param )
        {

        }

        /// <summary>
        /// Returns null rather than an empty dictionary; enumerate only after a null test.
        /// </summary>
        private System.Collections.IDictionary getTradeInfoList( ) {
            return null;
        }

        private void gridAlloc_RecordsDeleted(object sender, EventArgs e)
        {
        }

        private void tbSave_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void ViewClientAccTradeAlloc_Load(object sender, EventArgs e)
        {
        }

        private void btnRemoveAlloc_Click(object sender, EventArgs e)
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


        private void ViewClientAccTradeAlloc_BeforeExit(object sender, CancelEventArgs e)
        {
        }

        public void setApproval( bool a_approve_allowed )
        {

        }

        private void reloadCaccTradeAllocationAction()
        {
        }

        /// <summary>
        /// Returns null for any account id, including null.
        /// </summary>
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

        /// <summary>
        /// Returns null, so code reading Rows or Columns from the result must test it first.
        /// </summary>
        private DataTable getAvgAllocatedTable( )
        {
            return null;
        }

    }
}
