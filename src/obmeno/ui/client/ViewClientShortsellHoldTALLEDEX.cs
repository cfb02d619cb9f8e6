/*
 * Declares a form view on lib.ui.form.UIFunctionFormView. Construction and disposal defer entirely
 * to the base form. The load handlers, the fund retrieval and adjustment methods, resetForm and
 * InitializeComponent contain no statements. None of them is called from the constructor, so they
 * run only if something else invokes them.
 */
namespace obmeno.ui.client
{
    #region Using Directives

    using System;
    using System.Windows.Forms;

    using lib.ui;
    using lib.ui.data;
    using lib.ui.control;
    using lib.common;
    using lib.client.service;
    using obmeno.common;
    using obmeno.trans;
    using obmeno.report;

    #endregion

    public class ViewClientShortsellHoldTALLEDEX : lib.ui.form.UIFunctionFormView
    {
        #region Constructor

        /// <summary>
        /// Chains to the parameterless base constructor and does nothing else; InitializeComponent,
        /// resetForm and the load handlers are not run from here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewClientShortsellHoldTALLEDEX()
            : base()
        {
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void retrieveAllOsFund()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewBankHoldReleaseFund_Load(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnReleaseFundNoAPI_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Receives three independent flags, so any of their eight true/false combinations can be
        /// passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void adjustSelectedFund(bool a_release_all, bool a_release_APICall, bool a_release_NoHandler)
        {
        }

        /// <summary>
        /// Because a_param is a params array, a call with only a message gives an empty array, not
        /// null; only an explicit null argument makes it null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void debugOut(Object a_msg, params Object[] a_param)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ViewClientShortsellHoldTALLEDEX_Load(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void resetForm()
        {
        }
        #region Component Designer generated code

        /// <summary>
        /// Hands the disposing flag to the base form unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
