/*
 * Declares a UIFunctionFormView subclass with a private retrieveData helper, a mouse row-click
 * handler for a grid, and toolbar handlers for refresh, details and filter.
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
    public class ViewClientAccTradeAllocJournal : UIFunctionFormView
    {
        #region -- Constructor --
        public ViewClientAccTradeAllocJournal():base()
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

        /// <summary>
        /// Takes MouseEventArgs rather than plain EventArgs, so the handler can read which mouse
        /// button made the click and the pointer position.
        /// </summary>
        private void gridTradeAlloc_RowClick(object sender, MouseEventArgs e)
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
    }
}
