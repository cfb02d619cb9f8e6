/*
 * A UIControlFormView with an initializeUI override and a handler for the dataset control's
 * save-before event, both with empty bodies.
 */
using lib.ui;
using lib.ui.appform;
using obmeno.common;
using obmeno.common.db;
using lib.Dates;
using obmeno.ui.view;
using obmeno.ui.view.msgs;

namespace obmeno.ui {
    public class ViewExecutedTradeCharges : UIControlFormView {
        public ViewExecutedTradeCharges() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }

        #region Form Controls

        private void InitializeComponent() {
        }

        #endregion

        /// <summary>
        /// Overrides without calling base.initializeUI, so the base setup does not run here.
        /// </summary>
        public override void initializeUI() {
        }

        /// <summary>
        /// Leaves e untouched; this handler cancels nothing and changes no data.
        /// </summary>
        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e) {
        }
    }
}
