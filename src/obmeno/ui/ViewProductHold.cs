/*
 * Form view derived from UIControlFormView with a protected virtual beforeSave hook that takes a
 * CaccProductMoveInfo. It also declares handlers for the data set's save-before and clear-after
 * events and for exchange value changes.
 */
#nullable enable


using lib.data;
using lib.client;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.mts;
using lib.util;
using lib.audit;

using obmeno.order;

namespace obmeno.ui
{
    public class ViewProductHold : lib.ui.appform.UIControlFormView
    {
        public ViewProductHold()
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Protected virtual, so a subclass can supply its own handling of the CaccProductMoveInfo.
        /// </summary>
        protected virtual void beforeSave(CaccProductMoveInfo a_info)
        {
        }

        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }


        private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void txtExchange_ValueChanged(object sender, System.EventArgs e)
        {
        }
    }
}
