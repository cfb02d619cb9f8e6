/*
 * Declares an allocation form view on UIFunctionFormView together with two plain record types:
 * TradeInfo holds one trade's identifying fields and its allocatable quantity under a string key,
 * and CaccAllocInfo holds decimal quantity totals for one client account. The form keeps its
 * buttons and label as fields and declares handlers for grid rows, toolbar new and save, account
 * key entry and form load and exit. It also declares helpers that build row keys, check and
 * refresh allocated quantities, and return the trade records as a dictionary and the allocations
 * as a DataTable.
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
    /// <summary>
    /// Allocation screen for trades with average pricing, without the confirm and reject buttons of
    /// the mass IPO screen.
    /// </summary>
    public class ViewClientAccTradeAllocAvgNew : UIFunctionFormView
    {

        /// <summary>
        /// Per-trade record, keyed by the string passed to the constructor; allocatable quantity
        /// starts at zero.
        /// </summary>
        public class TradeInfo
        {
            /// <summary>
            /// The key is stored exactly as passed; the constructor accepts null and does not check
            /// that keys are unique.
            /// </summary>
            public TradeInfo(String a_key)
            { key = a_key; allocatable_qty = 0.0M; }

            /// <summary>
            /// Set only by the constructor; the fields below start at their type defaults, so
            /// strings are null, trade_date is DateTime.MinValue and trade_seq is 0 until assigned.
            /// </summary>
            public String key;
            public String cacc_id;
            public DateTime trade_date;
            public String tslp_id;
            public decimal trade_seq;

            /// <summary>
            /// The constructor sets 0.0M, which a decimal field would hold anyway; the M suffix
            /// keeps the literal a decimal, so no double value is converted.
            /// </summary>
            public Decimal allocatable_qty;
        }

        /// <summary>
        /// Running totals for one client account, all starting at zero. Unlike the mass IPO
        /// screen's record, it has no allocation action field.
        /// </summary>
        public class CaccAllocInfo
        {
            /// <summary>
            /// Each total is set to zero so that quantities can be added to a new record at once;
            /// for example, adding buy quantities of 100 and 250 leaves total_buy_qty at 350.
            /// </summary>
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
        /// These control fields have no initialisers, so each stays null until assigned, and
        /// touching one before then throws NullReferenceException.
        /// </summary>
        private UIButton btnAlloc;

        private UIButton btnAllocAll;

        private UIButton btnRemoveAlloc;

                private UILabel labApprovalReq;

        /// <summary>
        /// The constructor only builds the controls; screen data is set up in initializeUI.
        /// </summary>
        public ViewClientAccTradeAllocAvgNew()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only forwards to the base class, which handles both the disposing and the finalizer path
        /// for the form's controls.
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

        private void retreiveTrades(DateTime a_date, String a_cacc_id)
        {
        }

        public override void initializeUI()
        {
        }

        private void gridAlloc_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }

        private void gridTrades_FormattingRow(object sender, RowLoadEventArgs e)
        {

        }

        private String getKey(DataRow a_row)
        {
            return null;
        }

        private void checkAllocQty()
        {

        }

        private void refreshAllocQty()
        {
        }

        private System.Collections.IDictionary getTradeInfoList()
        {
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

        /// <summary>
        /// Returns the allocations as a DataTable.
        /// </summary>
        private DataTable getAvgAllocatedTable()
        {
            return null;
        }

        /// <summary>
        /// The params array lets a caller pass a message followed by any number of values,
        /// including none, in which case a_param is an empty array.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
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

    }
}
