/*
 * Declares ViewOrderTradeAllocJournal, a UIFunctionFormView subclass with a timer handler, a
 * protected setMode and the misc-settings overrides. Its toolbar handlers cover refresh, details,
 * filter, cancel, approve, reject, acknowledge and unacknowledge. The file also declares
 * ViewOrderTradeAllocAEJournal, which derives from it and adds only a constructor.
 */
using System;
using System.Windows.Forms;
using lib.common;
using lib.idx;
using lib.ui.appform;
using lib.ui.form;
using lib.ui.appform.grid;
using obmeno.common;
using Janus.Windows.GridEX;
using lib.ui.appform.util;
using lib.ui.idx;
using obmeno.order;
using lib.ui;
using lib.client;

namespace obmeno.ui
{
    /// <summary>
    /// Declared before its base class, which C# allows within a namespace. Construction runs the
    /// base constructor first.
    /// </summary>
    public class ViewOrderTradeAllocAEJournal : ViewOrderTradeAllocJournal
    {
        public ViewOrderTradeAllocAEJournal()
            : base()
        {
        }
    }

    public class ViewOrderTradeAllocJournal : UIFunctionFormView
    {
        #region -- Constructor --
        public ViewOrderTradeAllocJournal()
            : base()
        {
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        private void retrieveData()
        {
        }

        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbDetails_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbFilter_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void tbCancel_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbApprove_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbReject_ActionPerformed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Protected rather than private, so subclasses such as ViewOrderTradeAllocAEJournal can
        /// call it with the a_co flag.
        /// </summary>
        protected void setMode(bool a_co)
        {
        }

        private void tbAcknowledge_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void tbUnacknowledge_ActionPerformed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns null whatever setMiscSettings received.
        /// </summary>
        public override string getMiscSettings()
        {
            return null;
        }

        public override void setMiscSettings(string a_setting)
        {
        }

    }
}
