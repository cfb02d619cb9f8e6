/*
 * Derives from ViewClientAccTradeAlloc and overrides initializeUI. The constructor chains to the
 * base constructor, and Dispose forwards to the base without adding any cleanup of its own.
 */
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
    public class ViewClientAccTradeAllocAE : ViewClientAccTradeAlloc
    {
        public ViewClientAccTradeAllocAE()
            : base()
        {
        }

        public override void initializeUI()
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
