/*
 * Declares a UIFunctionFormView subclass with an initializeUI override, one button handler, two
 * private helpers and Dispose. Dispose is the only member with a statement, and it just forwards
 * to the base class.
 */
using System;
using lib.common;
using lib.ui.appform;
using lib.ui.form;

using Janus.Windows.GridEX;
using System.Windows.Forms;
using lib.ui;
using lib.ui.appform.util;
using lib.ui.appform.grid;
using obmeno.common;
using lib.data;
using lib.ui.idx;
using lib.ui.appform.rpt;
using lib.client;

namespace obmeno.ui
{
    public class ViewCashMoveCancelExternal : UIFunctionFormView
    {
        public ViewCashMoveCancelExternal()
            : base()
        {
        }

        /// <summary>
        /// With params, a call that passes only a_msg gets an empty a_param array rather than null.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        public override void initializeUI()
        {
        }

        private void refreshCancelGrid()
        {
        }

        private void btnCancelExternalCashMovement_Click(object sender, EventArgs e)
        {
        }

        private void callCancelExternalCashMovement()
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
