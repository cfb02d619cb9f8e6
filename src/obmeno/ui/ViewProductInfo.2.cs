/*
 * A control form view on UIControlFormView with two constructors, one of which also sets
 * enableReadOnly. It has handlers for a dataset control's open, save and clear events and for the
 * add-limit and delete-limit buttons. Dispose forwards to the base.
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
using mts.DSCacsTableAdapters;
using mts.client;
using obmeno.order;
using obmeno.common.helpers;
using Janus.Windows.GridEX;
using lib.client;
using lib.common;
using Janus.Windows.GridEX.EditControls;

namespace obmeno.ui
{
	public class ViewProductInfo : UIControlFormView
	{
		#region Designer Generated

        /// <summary>
        /// Does not assign enableReadOnly, so it keeps whatever value it already has.
        /// </summary>
        public ViewProductInfo() : base()
		{
			InitializeComponent();
		}

        public ViewProductInfo(bool a_enable_read_only) : base()
        {
            InitializeComponent();

            // Set after InitializeComponent, so anything InitializeComponent reads sees the
            // earlier value, not a_enable_read_only.
            enableReadOnly = a_enable_read_only;
        }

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
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
		}

        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void btnAddLimit_Click(object sender, EventArgs e)
        {
        }

        private void btnDeleteLimit_Click(object sender, EventArgs e)
        {
        }

        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        #endregion

        private void PopulateDefaultRiskLevel()
        {
        }


    }
}
