/*
 * A UIView for shortcut keys tied to ViewSPOrderQuickInput.SPSetting, the type that
 * loadShortcutKeys and saveShortcutKeys take. It has the same shape as the order-input product
 * setting shortcut view. Because it binds to the quick input screen's own nested setting type, the
 * compiler keeps either view from being handed the other's settings.
 */
using lib.ui.control;
using System;
using Dapfor.Net.App;
using lib.core;
using lib.ui;
using Dapfor.Net.Query.Operand.Event;
using Dapfor.Net.Query.Operand;
using Dapfor.Net;
using Dapfor.Net.Ui;
using Janus.Windows.GridEX.EditControls;
using System.Runtime.CompilerServices;

namespace obmeno.ui.sp
{
    public class ViewSPOrderQuickInputShortcutKey : UIView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewSPOrderQuickInputShortcutKey() : base()
        {
            // InitializeComponent runs inside the constructor, so the controls are set up before
            // the view is handed to its caller.
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void loadShortcutKeys(ViewSPOrderQuickInput.SPSetting a_load_setting)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void saveShortcutKeys(ViewSPOrderQuickInput.SPSetting a_save_setting)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only forwards to UIView, with the same disposing flag.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
        }

    }
}
