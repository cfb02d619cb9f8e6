/*
 * Declares a UIFunctionFormView subclass with handlers for a refresh button, radio buttons, a
 * filter text box, a trade-date field, a timer and three grid events. It also has private
 * refreshGrid and applyFilter helpers. Only Dispose has a statement, and it forwards to the base
 * class.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.common;
using lib.ui.form;
using obmeno.common;

using lib.ui.appform;


namespace obmeno.ui
{
    public class ViewCentralTrade : UIFunctionFormView
    {
        public ViewCentralTrade()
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

        private void debugOut( object a_msg, params object[] a_param )
        {
        }



        private void refreshGrid()
        {
        }

        private void btnRefresh_Click( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// EditingCellEventArgs and RowLoadEventArgs are Janus GridEX types. With them this handler
        /// and the next one receive a cell edit and a row load from the grid that raises them.
        /// </summary>
        private void uiGrid2_EditingCell( object sender, EditingCellEventArgs e )
        {
        }

        private void uiGrid2_LoadingRow( object sender, RowLoadEventArgs e )
        {
        }

        private void radioBtn_CheckedChanged( object sender, EventArgs e )
        {
        }

        private void applyFilter()
        {
        }

        private void uiGrid2_SelectionChanged( object sender, EventArgs e )
        {
        }

        private void txtFilter_ValueChanged( object sender, EventArgs e )
        {
        }

        private void timer1_Tick( object sender, EventArgs e )
        {
        }

        private void txtTradeDate_ValueChanged( object sender, EventArgs e )
        {
        }
    }
}
