/*
 * A UIView whose constructor runs InitializeComponent and whose Dispose frees the components
 * container when one exists. It declares click handlers named for sending IPO applications and
 * allotments and for exit, a handler for a client checkbox, and an initializeUI override.
 */
using System;
using System.Windows.Forms;

using lib.util;
using lib.common;
using lib.ui.util;
using lib.ui.control;
using lib.ui.data;
using mts.client;
using obmeno.ui.all_forms.res.strings;
using obmeno.ui.all_forms.res.icons;
using obmeno.ui.all_forms.res.texts;
using lib.util.util;
using work_with_ocx.third_part;
using work_with_ocx.util;
using work_with_ocx.function.nif;
using work_with_ocx.obj.nif_server;
using lib.client;
using work_with_ocx.function.nif.response;
using lib.data;
using lib.token;
using lib.core;
using obmeno.common.login;

namespace obmeno.ui
{
    /// <summary>
    /// 發送新股結果
    /// </summary>
    public partial class ViewProductIPOSendResult : UIView
    {

        #region CONSTRUCTOR
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewProductIPOSendResult()
        {
            // Runs the designer setup first. InitializeComponent assigns nothing, so components is
            // still null after construction.
            this.InitializeComponent();
        }
        #endregion

        #region DISPOSE
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check is needed because only designer code would assign components, and
                // here it stays null.
                if (components != null)
                    components.Dispose();
            }
            // The base view's Dispose runs whether disposing is true or false.
            base.Dispose(disposing);
        }
        #endregion DISPOSE

        #region COMPONENT DESIGN
        /// <summary>
        /// Owned by this view and released in Dispose; it stays null until something assigns a
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
        }
        #endregion
       
        #region EVENT

        private void btnSendIPOApplication_Click(object sender, EventArgs e)
        {
        }

        private void btnSendIPOAllotment_Click(object sender, EventArgs e)
        {
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
        }

        
        private void cbSendClient_CheckedChanged(object sender, EventArgs e)
        {
        }
        
        #endregion

        #region UI METHODS
        /// <summary>
        /// initialize UI
        /// </summary>
        public override void initializeUI()
        {
        }
        #endregion
    }
}
