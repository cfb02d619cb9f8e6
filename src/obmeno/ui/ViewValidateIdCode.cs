/*
 * Declares a view derived from UIView that receives a client account id through the public
 * setClientAcc method, since its constructor takes no arguments. A find-button click is handled
 * privately, and disposal is handed straight to UIView.
 */
namespace obmeno.ui
{
    using lib.ui.control;
    using lib.ui.util;
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public class ViewValidateIdCode : UIView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewValidateIdCode()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setClientAcc(string a_client_acc_id)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnFind_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }
    }
}
