/*
 * Declares two classes in a chain: the reverse-ratio view derives from ViewMarginCallJournal, and
 * the Ccy view derives from the reverse-ratio view. Disposing a Ccy form therefore runs both
 * Dispose overrides before reaching ViewMarginCallJournal.
 */
using lib.common;
using lib.ui.form;
using Janus.Windows.GridEX.EditControls;
using System.Windows.Forms;
using lib.ui.appform;
using lib.ui.appform.grid;
using lib.idx;
using Janus.Windows.GridEX;
using obmeno.common;
using obmeno.order;
using lib.client;

namespace obmeno.ui
{
    public class ViewMarginCallJournalReverseRatio : ViewMarginCallJournal
    {
        public ViewMarginCallJournalReverseRatio()
            : base()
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
    public class ViewMarginCallJournalReverseRatioCcy : ViewMarginCallJournalReverseRatio
    {
        public ViewMarginCallJournalReverseRatioCcy()
            : base()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because it is private, this InitializeComponent hides nothing in the parent class. Each
        /// class keeps its own, and the parent's version cannot be reached from here.
        /// </summary>
        private void InitializeComponent()
        {

        }
    }

}
