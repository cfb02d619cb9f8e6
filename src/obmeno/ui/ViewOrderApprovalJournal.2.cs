/*
 * A journal view on ViewOrderBook that also implements IViewOrderApproval through its public
 * approveOrder and rejectOrder methods, each keyed by an order id string. Its constructor runs
 * initializeUI and then init, not InitializeComponent. The overrides set part of the base book's
 * behaviour: isJournalOrder accepts every order row and getMiscSettings returns null. Task and
 * grid handler methods make up the rest of the view.
 */
using lib.data;
using obmeno.order;
using obmeno.ui.ViewOrders;
using lib.sys;
using lib.ui.dataset.types.sql;
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace obmeno.ui
{
    public class ViewOrderApprovalJournal : ViewOrderBook, IViewOrderApproval
    {
        /// <summary>
        /// The ViewOrderBook constructor runs first, then initializeUI and init in that order, so
        /// init runs only after initializeUI has returned.
        /// </summary>
        public ViewOrderApprovalJournal()
        {
            initializeUI();
            init();
        }

        private void init()
        {
        }

        #region v_designer_generated
        public override void initializeUI()
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			
		}
		#endregion

        private void taskRefresh_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void invokeAutoFillClientEnquiry(object state)
        {

        }

        private void taskOpen_ActionPerformed(object sender, EventArgs e)
        {
        }

        protected override void refreshBook()
        {
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
        }

        /// <summary>
        /// Returns true without reading the row, so every order row, null included, counts as a
        /// journal order here.
        /// </summary>
        protected override bool isJournalOrder(DSOrders.ordersRow a_order)
        {
            return true;
        }


        private void taskApprove_ActionPerformed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Always returns true, so any step that gates on this check goes ahead.
        /// </summary>
        private bool passwordCheck()
        {
            return true;
        }

        public void approveOrder(string a_order_id)
        {
        }

        public void rejectOrder(string a_order_id)
        {
        }

        private void taskReject_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void taskPortfolio_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void setSettingEffective()
        {
        }



        private void taskSetting_ActionPerformed(object sender, EventArgs e)
        {
        }

        public override void setMiscSettings(string a_setting)
        {
        }

        /// <summary>
        /// Returns null, so a caller reading the settings string gets null rather than an empty
        /// string.
        /// </summary>
        public override string getMiscSettings()
        {
            return null;
        }



        private void viewOrder_OrderReceived(object sender, OrderEventArgs e)
        {
        }

        private void viewOrder_RowClick(object sender, MouseEventArgs e)
        {
        }

        private void viewOrder_LoadingRow(object sender, RowLoadEventArgs e)
        {
        }

        private void taskFilter_ActionPerformed(object sender, EventArgs e)
        {
        }

    }
}
