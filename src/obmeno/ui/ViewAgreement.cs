/*
 * Shows an agreement prompt with two buttons and stores the answer in Globals.AcceptedSPAG.
 * Agreeing stores "1" and, if the view sits inside the main window, replaces the window's contents
 * with the main application view. Disagreeing stores "0" and ends the application.
 */
using System;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using lib.ui.bean;
using lib.ui.bean.listener;
using lib.ui.bean.table;

using lib.ui;
using lib.ui.form;
using lib.ui.controls;
using lib.ui.control;

using lib.common;
using lib.info;

using lib.util;
using lib.util.filter;

using mts.main;

namespace obmeno.ui
{
    public class ViewAgreement : UIFunctionFormView
    {
        public ViewAgreement()
            : base()
        {
            InitializeComponent();
        }

        private void init()
        {
            
        }

        #region View Generated Code
        #region Do not modify using designer
        /// <summary>
        /// Creates both buttons and wires their Click handlers. Layout is suspended while the
        /// controls are added, so the 187 by 47 view lays out once at ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAgree = new lib.ui.control.UIButton();
            this.btnDisagree = new lib.ui.control.UIButton();
            this.SuspendLayout();
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Text = "Agree";
            this.btnAgree.Location = new System.Drawing.Point(12, 12);
            this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Text = "Disagree";
            this.btnDisagree.Location = new System.Drawing.Point(100, 12);
            this.btnDisagree.Click += new System.EventHandler(this.btnDisagree_Click);
            this.Controls.Add(this.btnAgree);
            this.Controls.Add(this.btnDisagree);
            this.Name = "ViewAgreement";
            this.Size = new System.Drawing.Size(187, 47);
            this.ResumeLayout(false);
        }
        #endregion

        #region Variables declaration 
        private lib.ui.control.UIButton btnAgree;
        private lib.ui.control.UIButton btnDisagree;
        #endregion

        #region Event handlers declaration
        #endregion

        public override void initializeUI()
        {
            init();

            formatButtonName();
        }

        private void formatButtonName()
        {
        }

        private void btnAgree_Click(object sender, EventArgs e)
        {
            Globals.AcceptedSPAG = "1";
            // FindForm gives null when the hosting form is not a MainWindow. In that case only the
            // flag is set and the screen stays as it is.
            obmeno.main.MainWindow l_window = this.FindForm() as obmeno.main.MainWindow;
            if (l_window != null)
            {
                l_window.closeReport();
                // Existing views are removed before the main view is loaded, so the agreement view
                // does not remain beside the new tabs.
                l_window.removeAllView();
                MainAppHelper.loadMainApplicationView(l_window.getTabHandler());
            }
        }

        private void btnDisagree_Click(object sender, EventArgs e)
        {
            Globals.AcceptedSPAG = "0";
            // Application.Exit ends the message loops and closes the application's forms right
            // after the refusal is recorded.
            Application.Exit();
        }
        #endregion
    }
}
