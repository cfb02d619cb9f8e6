/*
 * Declares a form view built on lib.ui.form.UIFunctionFormView. Its constructor and Dispose hand
 * straight to the base form. The save, clear, init and InitializeComponent methods contain no
 * statements, so any behaviour this screen shows comes from the base class.
 */
namespace obmeno.ui.client
{
    using System;
    using System.Windows.Forms;
    using lib.ui;
    using lib.ui.control;
    using lib.common;
    using lib.client.service;

    public class ViewChangePasswordCSSF : lib.ui.form.UIFunctionFormView
    {
        /// <summary>
        /// Runs only the base constructor. Neither InitializeComponent nor init is called from
        /// here, so this class adds no controls at construction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewChangePasswordCSSF()
            : base()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void init()
        {
        }

        /// <summary>
        /// Marked NoInlining, like every method here, which keeps the JIT from inlining it so it
        /// stays its own frame in stack traces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Forwards both the disposing and finalizing paths to the base form, so whatever the
            // base releases is all that is released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void tbSave_ActionPerformed(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClear_Click(object sender, EventArgs e)
        {
        }
    }
}
