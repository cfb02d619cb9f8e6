/*
 * A function form view on UIFunctionFormView that declares a BeforeApprove event and a nested
 * TransactionCancelEventArgs. It has handlers for refresh, approve, reject and filter actions and
 * for grid row loading and clicks. Protected helpers cover selected rows, screen refresh and a
 * virtual retrieve condition. getSelectedRows returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.client;
using lib.common;
using lib.data;
using lib.sys;
using lib.ui;
using lib.ui.appform;
using lib.ui.appform.util;
using lib.ui.form;
using lib.ui.util;
using obmeno.common.helpers;
using mts.DSCacsTableAdapters;

namespace obmeno.ui
{
    public partial class ViewProductMoveApproval : UIFunctionFormView
    {
        /// <summary>
        /// Derives from CancelEventArgs and adds no members, so a subscriber signals cancellation
        /// only through the inherited Cancel property.
        /// </summary>
        public class TransactionCancelEventArgs : CancelEventArgs
        {
        }

        public event TransactionCancelEventHandler BeforeApprove;

        #region Designer Generated

        public ViewProductMoveApproval() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        #endregion

        #region v_uigenerated

        public override void initializeUI()
        {
        }

        /// <summary>
        /// Returns null, so a caller gets no list and must check the result before enumerating it.
        /// </summary>
        protected IList getSelectedRows()
        {
            return null;
        }

        protected void refreshScreen()
        {
        }

        /// <summary>
        /// Protected virtual, so a subclass can override it to adjust the ParameterRow and
        /// SqlParameterRow it receives; the base leaves both unchanged.
        /// </summary>
        protected virtual void initRetreiveCondition(ParameterRow a_param, SqlParameterRow a_sql_param)
        {
        }


        private void btnRefresh_Click(object sender, EventArgs e)
        {

        }

        private void btnApprove_Click(object sender, EventArgs e)
        {

        }
        private void btnReject_Click(object sender, EventArgs e)
        {

        }
        
        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {

        }

        private void gridData_RowClick(object sender, MouseEventArgs e)
        {

        }

        private void taskFilter_ActionPerformed(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
