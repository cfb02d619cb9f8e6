/*
 * A control form view on UIControlFormView with dataset-control save and clear handlers, exchange
 * and product field handlers, and a protected virtual beforeSave hook that takes a
 * CaccProductMoveInfo. checkPhonePassword and getValidPhonePasswordCacc both return null.
 */
using System;
using lib.data;
using lib.ui;
using lib.ui.appform;
using lib.ui.dataset.types.sql;
using mts.DSCacsTableAdapters;
using obmeno.order;
using obmeno.common.helpers;
using lib.ui.appform.util;
using ReadOnlyDataGridLibrary;
using lib.common;

namespace obmeno.ui
{
    public class ViewProductMove : UIControlFormView
    {
        #region Designer Generated

        public ViewProductMove()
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Protected virtual with an empty body, so a subclass can override it to act on the
        /// CaccProductMoveInfo while the base does nothing with it.
        /// </summary>
        protected virtual void beforeSave(CaccProductMoveInfo a_info)
        {
        }

        #endregion
        #endregion

        #region Control Events

        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
	    {
		}

		private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void txtExchange_ValueChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Returns null, and null is the only value a caller can receive from it.
		/// </summary>
		private string checkPhonePassword()
		{
			return null;
		}
		#endregion
        private string getValidPhonePasswordCacc()
        {
            return null;
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
        }
    }
}
