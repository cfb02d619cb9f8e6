/*
 * A form view on UIFunctionFormView that takes an order id string through its public
 * retrieveOrder, approveOrder and rejectOrder methods and has button and link handler methods for
 * its controls. Construction runs the base constructor and then InitializeComponent.
 * getOrderApprovalInfo returns null, so no approval info object comes out of this form.
 */
using lib.ui;
using obmeno.ui.Helpers;
using obmeno.ui.ViewOrders;
using obmeno.order;
using System;
using System.Windows.Forms;
using lib.sys;
using lib.data;
using lib.client;
using obmeno.ui.DataSetFunctions;
using Dapfor.Win;
using lib.common;
using Dapfor.Enum;
using obmeno.common.helpers;

namespace obmeno.ui
{
    public class ViewOrderApproval : lib.ui.form.UIFunctionFormView
    {
        #region v_designer_generated

        /// <summary>
        /// The base constructor runs first, so base construction has finished before
        /// InitializeComponent runs.
        /// </summary>
        public ViewOrderApproval() : base()
		{
			InitializeComponent();

        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
        private void init()
        {
        }

        public override void initializeUI() { }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
		}
		#endregion
        #endregion

        public void retrieveOrder(string a_order_id)
        {
        }

        public void approveOrder(string a_order_id)
        {
        }

        public void rejectOrder(string a_order_id)
        {
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
        }

        private void approveOrder()
        {
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
        }

        private void uiLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        /// <summary>
        /// Returns null on every call, so a caller gets no OrderApprovalInfo and must not
        /// dereference the result.
        /// </summary>
        private OrderApprovalInfo getOrderApprovalInfo()
        {
            return null;
        }
    }
}
