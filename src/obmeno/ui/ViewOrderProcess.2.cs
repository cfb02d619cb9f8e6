/*
 * A function form view on UIFunctionFormView, built by the base constructor and then
 * InitializeComponent. It has a setState method taking a State value, and handler methods for
 * get-order, queue and reject tasks, for a queue distributor's MessageDistributed event, and for
 * the form's Load and AfterExit events. Dispose forwards the disposing flag unchanged to the base.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.data;
using lib.ui;
using lib.ui.appform;
using lib.ui.form;
using lib.ui.util;
using lib.sys;
using lib.ui.dataset;
using lib.ui.dataset.types.sql;
using lib.queue;
using mts.client;
using obmeno.order;
using Janus.Windows.GridEX;
using lib.client;
using obmeno.common.helpers;
using Janus.Windows.GridEX.EditControls;

namespace obmeno.ui
{
    public partial class ViewOrderProcess : lib.ui.form.UIFunctionFormView
    {
        #region Designer Generated

        /// <summary>
        /// Base construction has finished before InitializeComponent runs.
        /// </summary>
        public ViewOrderProcess()
            : base()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
        }
       
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}


        private void setState(State a_state)
        {
        }

        #region Windows Form Designer generated code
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

        private void taskGetOrder_ActionPerformed(object sender, EventArgs e)
        {

        }

        private void taskQueue_ActionPerformed(object sender, EventArgs e)
        {
        }

        private void taskReject_ActionPerformed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes QueueDistributorEventArgs, so it matches a distributor's MessageDistributed event
        /// rather than a plain EventArgs handler.
        /// </summary>
        private void orderDistributor_MessageDistributed(object sender, QueueDistributorEventArgs e)
        {
        }

        private void ViewOrderProcess_AfterExit(object sender, EventArgs e)
        {
        }

        private void ViewOrderProcess_Load(object sender, EventArgs e)
        {
        }
    }
}
