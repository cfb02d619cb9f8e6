/*
 * View derived from ViewMarginCallJournalBOS that, after the base initialisation, loads a fixed
 * settings string and hides six toolbar buttons, relabelling tsbnReCalc as it does so.
 */
#nullable enable

namespace obmeno.ui
{
    public class ViewMarginCallJournalBOSCcy : obmeno.ui.ViewMarginCallJournalBOS {

        public ViewMarginCallJournalBOSCcy()
        {
        }

        public override void initializeUI()
        {
            // Base setup runs first, so the settings string and button visibility set below come
            // after it and replace whatever it set.
            base.initializeUI();
            base.setMiscSettings("TMP_OUTSTAT-MxM");
            this.tsbnDelete.Visible = false;
            this.tsbnExport.Visible = false;
            this.tsbnInsert.Visible = false;
            this.tsbnNew.Visible = false;
            this.tsbnPrint.Visible = false;
            this.tsbnReCalc.Text = "Cancel Margin Call";
            this.tsbnReCalc.Visible = false;
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
