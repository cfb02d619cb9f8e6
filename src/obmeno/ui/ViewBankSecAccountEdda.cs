/*
 * Specialises the account approval view for EDDA. It reports "EDDA" as its transaction type. After
 * the base view has built its UI, it retitles the form and hides the start, amend, preview,
 * export-voucher and reject controls.
 */
#region Using Directives

using System.Drawing;
using System.Windows.Forms;

using Dapfor.Data;

using lib.ui.control;
using lib.ui.events;
using lib.ui.i18n;
using lib.ui.win32;
using lib.ui.form;

using lib.data;
using lib.net;
using lib.common;
using lib.client;
using lib.util;

using Janus.Windows.GridEX;

using mts.permission;
using obmeno.ui.data;
using obmeno.common;
using mts.permission.flow;
using lib.ui;

#endregion

namespace obmeno.ui
{
    public class ViewBankSecAccountEdda : ViewBankSecAccountApproval
    {
        

        public ViewBankSecAccountEdda()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Replaces the base view's transaction type with the fixed code "EDDA"; the base view
        /// decides where that code is used.
        /// </summary>
        protected override string trxType
        {
            get { return "EDDA"; }
        }

        public override void initializeUI()
        {
            base.initializeUI();

            this.title = "EDDA Processing";
            this.Text = this.title;

            // These hides follow the base call, so they apply on top of whatever visibility the
            // base setup chose.
            this.gsStart.Visible = false;
            this.gsAmend.Visible = false;
            this.gtPreview.Visible = false;
            this.tbExportVoucher.Visible = false;
            this.btnReject.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.ColumnSetAutoRemove = false;
            // 
            // ViewBankSecAccountEdda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 619);
            this.Name = "ViewBankSecAccountEdda";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


    }
}
