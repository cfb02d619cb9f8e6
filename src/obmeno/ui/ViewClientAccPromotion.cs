/*
 * Declares a form view on UIControlFormView rather than UIFunctionFormView. It has handlers for
 * grid row loading, for a button, and for the open-after and clear-after events of a data-set
 * control.
 */
using System;
using lib.common;
using lib.ui.appform;
using lib.ui.form;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.ui;
using lib.ui.appform.grid;
using lib.ui.idx;
using lib.ui.appform.util;
using lib.idx;
using lib.client;

namespace obmeno.ui
{
    public class ViewClientAccPromotion : UIControlFormView
    {
        public ViewClientAccPromotion()
            : base()
        {
        }


        private void gridRemark_LoadingRow( object sender, RowLoadEventArgs e )
        {
        }

        private void btnAddRemark_Click( object sender, EventArgs e )
        {
        }


        /// <summary>
        /// This handler and the clear-after handler below share the
        /// UIDataSetControlDataSetEventArgs signature, so one delegate type can wire either event.
        /// </summary>
        private void datasetControl_DataSetOpenAfter( object sender, UIDataSetControlDataSetEventArgs e )
        {
        }

        private void datasetControl_DataSetClearAfter( object sender, UIDataSetControlDataSetEventArgs e )
        {
        }



        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }


        private void InitializeComponent()
        {
        }
    }
}
