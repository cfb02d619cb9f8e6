/*
 * Form view for broker IPO applications, built on UIFunctionFormView. The parameterless
 * constructor builds the designer layout. Dispose releases the designer container before the base.
 * The mode constructor, the checkbox and visibility handlers, initializeUI, setAppReadOnlyMode,
 * setIPOAppBrokerInfo and the upload, reset and remark buttons all have empty bodies. Data passed
 * to setIPOAppBrokerInfo is therefore neither stored nor displayed.
 */
using lib.api;
using lib.core;
using lib.ui.control;
using lib.ui.widget;
using System;
using System.Data;
using System.Windows.Forms;
using mts.api;
using mts.core;
using obmeno.ui.view;
using lib.ui.events;
using mts.util;
using mts.query;
using lib.ui.form;
using obmeno.ui;
using gui;
using DotNet.IO;

namespace obmeno.ui
{
    /// <summary>
    /// 
    /// </summary>
    public partial class ViewProductIPOBrokerApplication : UIFunctionFormView
    {
        #region Construct
        /// <summary>
        /// 
        /// </summary>
        public ViewProductIPOBrokerApplication()
        {
            // InitializeComponent is empty, so no controls are created here.
            this.InitializeComponent();
        }

        /// <summary>
        /// a_mode : preIPO / IPO
        /// </summary>
        /// <param name="a_mode"></param>
        public ViewProductIPOBrokerApplication(string a_mode)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on a direct Dispose call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always reached, so base cleanup runs whether or not disposing is true.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Null unless designer components are added; Dispose guards against that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion Construct

        #region UI Event
        /// <summary>
        /// 
        /// </summary>
        private void CkbFiniBroker_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        private void SetVisible(bool isVisible)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public override void initializeUI()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        public void setAppReadOnlyMode()
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="a_table_app_broker">認購&amp;賬單紀錄</param>        
        /// <param name="a_client_acc_id">用戶賬號</param>     
        public void setIPOAppBrokerInfo(DataTable a_table_app_broker, string a_client_acc_id, IPOInfo a_ipo_info)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        private void btnUploadAppCcass_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the CSV upload button has no effect.
        /// </summary>
        private void btnUploadAppFiniCsv_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The reset-status button does nothing when clicked.
        /// </summary>
        private void btnResetFiniStatus_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The remark button has no action.
        /// </summary>
        private void btnSetRemark_Click(object sender, EventArgs e)
        {
        }

        #endregion UI Event
    }
}
