/*
 * Declares a UIFunctionFormView subclass with one button handler, a debug-output helper,
 * InitializeComponent, and a Dispose override that passes straight to the base class.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.common;
using lib.idx;
using lib.ui;
using lib.ui.form;
using lib.ui.idx;
using lib.ui.appform;
using lib.ui.appform.report;
using lib.ui.appform.rpt;
using lib.ui.appform.util;
using lib.ui.appform.grid;
using lib.data;

namespace obmeno.ui
{
    public class ViewClientAccBatchGenPwd : UIFunctionFormView
    {
        public ViewClientAccBatchGenPwd()
            : base()
        {
        }

        /// <summary>
        /// With params, a call that carries only a_msg gets an empty a_param array.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        private void btnBatchGenPwd_Click(object sender, EventArgs e)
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
