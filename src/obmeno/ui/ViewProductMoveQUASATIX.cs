/*
 * Form view for product moves, built on UIControlFormView. The constructor builds the designer
 * layout, and Dispose releases the component container before the base. beforeSave and the dataset
 * and exchange handlers have empty bodies. checkPhonePassword and getValidPhonePasswordCacc both
 * return null, and setClientAcc ignores its argument.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using lib.api;
using lib.core;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using mts.api;
using mts.core;
using obmeno.order;
using obmeno.ui;
using mts.util;
using lib.util;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    public partial class ViewProductMoveQUASATIX : UIControlFormView
    {
        /// <summary>
        /// 
        /// </summary>
        public ViewProductMoveQUASATIX()
        {
            // InitializeComponent is empty, so no controls are added.
            this.InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on a direct Dispose call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base cleanup always runs.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer layout is empty.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        /// <param name="a_info"></param>
        protected virtual void beforeSave(CaccProductMoveInfo a_info)
        {
        }

        #region UI Events
        /// <summary>
        /// The cancel args are left unset, so a save always proceeds.
        /// </summary>
        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        /// <summary>
        /// Nothing is reset after the dataset is cleared.
        /// </summary>
        private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        /// <summary>
        /// Exchange changes trigger no action.
        /// </summary>
        private void txtExchange_ValueChanged(object sender, EventArgs e)
        {
        }
        #endregion //UI Events

        private string checkPhonePassword()
        {
            // Returns null on every call.
            return null;
        }

        private string getValidPhonePasswordCacc()
        {
            // Always null, so no account qualifies.
            return null;
        }


        /// <summary>
        /// The passed id is ignored.
        /// </summary>
        public void setClientAcc(string a_cacc_id)
        {
        }
    }
}
