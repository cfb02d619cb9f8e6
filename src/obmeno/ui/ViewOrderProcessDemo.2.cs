/*
 * A function form view on UIFunctionFormView with two QueueDistributorEventArgs handlers, one
 * named for orderDistributor and one for crDistributor, and click handlers for the exec, ex-status
 * and get-order buttons. Construction runs the base constructor and then InitializeComponent, and
 * Dispose forwards to the base.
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
    public class ViewOrderProcessDemo : lib.ui.form.UIFunctionFormView
    {

        #region Designer Generated

        /// <summary>
        /// InitializeComponent runs only after the base constructor has completed.
        /// </summary>
        public ViewOrderProcessDemo()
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

        private void orderDistributor_MessageDistributed(object sender, QueueDistributorEventArgs e)
        {
        }

        /// <summary>
        /// Has the same QueueDistributorEventArgs signature as orderDistributor_MessageDistributed
        /// above.
        /// </summary>
        private void crDistributor_MessageDistributed(object sender, QueueDistributorEventArgs e)
        {
        }
      
        private void btnExec_Click(object sender, EventArgs e)
        {
        }

        private void btnExStatus_Click(object sender, EventArgs e)
        {
        }

        private void btnGetOrder_Click(object sender, EventArgs e)
        {
        }
    }
}
