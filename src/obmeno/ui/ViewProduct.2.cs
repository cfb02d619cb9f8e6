/*
 * A control form view on UIControlFormView whose members are handlers for a dataset control's
 * open, key search, save and clear events, for validation of the code and exchange fields, and for
 * price and day-open buttons. Most handlers are protected, so subclasses can reach or attach them.
 * The open-after handler and the day-open button handler are private. tbCopyNew_ActionPerformed is
 * a public override of a base action handler.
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

namespace obmeno.ui
{
	public class ViewProduct : UIControlFormView
	{
		#region Designer Generated

        /// <summary>
        /// Base construction finishes before InitializeComponent runs.
        /// </summary>
        public ViewProduct()
            : base()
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

        /// <summary>
        /// Protected here, unlike the private InitializeComponent of the other forms, so a derived
        /// class can call it.
        /// </summary>
        protected void InitializeComponent()
		{
		}

        protected void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        protected void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        protected void txtCode_Validated(object sender, EventArgs e)
        {
        }

        protected void comboExchange_Validated(object sender, EventArgs e)
        {
        }

        protected void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        protected void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        #endregion

        #region v_uigenerated

        public override void initializeUI()
		{
        }

        protected void btnSetPrice_Click(object sender, EventArgs e)
        {
        }
        
        protected void btnGetPrice_Click(object sender, EventArgs e)
        {
        }

        protected void uiLabel16_Click(object sender, EventArgs e)
        {
        }

        protected void debugOut(object a_msg, params object[] a_param)
        {
        }

        protected void datasetControl_DataSetKeySearchBefore(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        protected void comboExchange_ValueChanged(object sender, EventArgs e)
        {
        }

        #endregion

        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        /// <summary>
        /// Overrides the base action handler without calling base, so the base behaviour does not
        /// run for this form.
        /// </summary>
        public override void tbCopyNew_ActionPerformed(object sender, EventArgs e)
        {
        }


        private void btnSetDayOpen_Click(object sender, EventArgs e)
        {

        }

    }
}
