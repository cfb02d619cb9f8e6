/*
 * Lists eDDA instructions for bank supervisors and lets them mark the selected approved ones as
 * matched. The screen holds only a matching button, a remark box and the grid. Each refresh uses
 * the same role filter as the approval screens, built from the first role in ScreenID, loads EDDA
 * rows through BankSecTrxDesk.retrieve into the grid and clears the remark. Matching passes the
 * selected rows and the remark to BankSecTrxDesk.setStage to move them from stage A to M, then
 * refreshes.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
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
using lib.ui;
using obmeno.common;

#endregion

using obmeno.ui.CommonDialog;
using static obmeno.ui.ViewCashMoveApproval;


namespace obmeno.ui
{
    public partial class ViewCaccEddaListing : UIFunctionFormView
    {
        public ViewCaccEddaListing() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor builds the same controls as the parameterless one and differs only in
        /// the base constructor it calls.
        /// </summary>
        public ViewCaccEddaListing(String a_role) : base(a_role)
        {
            InitializeComponent();
        }


        #region UIEvent
        public event TransactionCancelEventHandler BeforeApprove;
        #endregion

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        
        #endregion


        #region InitializeComponent

        /// <summary>
        /// The screen gets no toolbar and no approve, reject or back-date control. Matching is the
        /// only action that is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMatching = new UIButton();
            this.taRemark = new UITextBox();
            this.gridData = new UIGrid();
            this.SuspendLayout();
            // 
            // btnMatching
            // 
            this.btnMatching.Name = "btnMatching";
            this.btnMatching.Text = "Matching";
            this.btnMatching.Location = new System.Drawing.Point(8, 30);
            this.btnMatching.Click += new System.EventHandler(this.btnMatching_Click);
            // 
            // taRemark
            // 
            this.taRemark.Name = "taRemark";
            this.taRemark.Multiline = true;
            this.taRemark.Location = new System.Drawing.Point(8, 64);
            this.taRemark.Size = new System.Drawing.Size(400, 60);
            // 
            // gridData
            // 
            this.gridData.Name = "gridData";
            this.gridData.Location = new System.Drawing.Point(8, 130);
            this.gridData.Size = new System.Drawing.Size(600, 300);
            // 
            // ViewCaccEddaListing
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnMatching, this.taRemark, this.gridData });
            this.SetName("ViewCaccEddaListing");
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Sets the EDDA title for the two supervisor roles listed. Other roles keep the base
        /// title.
        /// </summary>
        public override void initializeUI()
        {
            // The base setup runs first, so the title set below takes precedence over any title
            // the base sets.
            base.initializeUI();
            
            /// 2013-08-30
            /// Begin Support for Mult Role
            string vrRoleId = this.ScreenID;

            // ScreenID may hold several roles separated by commas, and only the first one counts.
            // A null ScreenID stays null and matches no case.
            string[] vrRoleArray = (vrRoleId ?? string.Empty).Split(new char[] { ',' });
            if (vrRoleId != null)
            {
                // For example, a ScreenID of "A,B" leaves "A" for the switch below.
                vrRoleId = vrRoleArray[0];
            }

            switch (vrRoleId)
            {
                // Only these two roles change the title. The SecAccountApproval and FundApproval
                // supervisor roles keep the default title, although they do filter below.
                case SecFundApproval.Role.BankTrxSupervisor:
                    this.title = "EDDA Processing";
                    this.Text = this.title;
                    break;
                case AccountApproval.Role.BankTrxSupervisor:
                    this.title = "EDDA Processing";
                    this.Text = this.title;
                    break;
            }
            // The grid loads only after the title is set.
            refreshScreen();
        }

        #region Validator routine

        /// <summary>
        /// All four BankTrxSupervisor roles get the same filter: buy/sell code C at stage P. Any
        /// other role leaves the parameters unchanged.
        /// </summary>
        protected virtual void initRetreiveCondition(
            ParameterRow a_param,
            SqlParameterRow a_sql_param)
        {
            /// 2013-08-30
            /// Begin Support for Mult Role
            string vrRoleId = this.ScreenID;

            // As in initializeUI, only the first comma-separated role counts.
            string[] vrRoleArray = (vrRoleId ?? string.Empty).Split(new char[] { ',' });
            if (vrRoleId != null)
            {
                vrRoleId = vrRoleArray[0];
            }

            // For example, when the first role is AccountApproval's supervisor role, retrieve
            // receives BUY_SELL C and STAGE P.
            switch (vrRoleId)
            {
                case SecAccountApproval.Role.BankTrxSupervisor:
                    a_param.SetValue("BUY_SELL", "C");
                    a_param.SetValue("STAGE", "P");
                    break;
                case SecFundApproval.Role.BankTrxSupervisor:
                    a_param.SetValue("BUY_SELL", "C");
                    a_param.SetValue("STAGE", "P");
                    break;
                case AccountApproval.Role.BankTrxSupervisor:
                    a_param.SetValue("BUY_SELL", "C");
                    a_param.SetValue("STAGE", "P");
                    break;
                case FundApproval.Role.BankTrxSupervisor:
                    a_param.SetValue("BUY_SELL", "C");
                    a_param.SetValue("STAGE", "P");
                    break;
            }
        }

        /// <summary>
        /// The screen keeps no extra settings. Its setter ignores the argument and its getter
        /// returns null.
        /// </summary>
        public override void setMiscSettings(string a_setting)
        {

        }

        protected IList getSelectedRows()
        {
            // Matching reads the selection through this method, so it acts on the rows selected in
            // the grid.
            return BankSecTrxDesk.selectedRows(gridData);
        }

        public override string getMiscSettings()
        {
            return null;
        }

        #endregion

        #region Miscellaneous Routine

        /// <summary>
        /// Every refresh clears the remark box, including refreshes from the timer.
        /// </summary>
        protected void refreshScreen()
        {
            TheApp.Invoke();
            ParameterRow l_param = new ParameterRow();
            // A new ParameterRow is built on every refresh, so no filter value from an earlier
            // refresh remains.
            initRetreiveCondition(l_param, new SqlParameterRow());
            // The type is fixed to EDDA here and cannot be overridden through a virtual property.
            gridData.DataSource = BankSecTrxDesk.retrieve("EDDA", l_param);
            taRemark.ResetText();
        }


        #endregion

        #region GUI Event Routines

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            refreshScreen();
        }

        protected UIGrid grid
        {
            get
            {
                return this.gridData;
            }
        }

        /// <summary>
        /// Marks the selected approved eDDA instructions as matched with the bank's record.
        /// </summary>
        private void btnMatching_Click(object sender, EventArgs e)
        {
            // Every selected row moves from stage A to M, and no handler can hold a row back.
            BankSecTrxDesk.setStage(getSelectedRows(), "A", "M", taRemark.Text);
            refreshScreen();
        }

       
        #endregion
       

        private void gridData_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
		}

        private void gridData_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }

        private void taskFilter_ActionPerformed(object sender, EventArgs e)
        {
                // Any filter action hides the matching button.
                this.btnMatching.Visible = false;
        }

		#region gridData
        private void gridData_RowClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
           
        }

        private void gsAction_LinkClicked(object sender, UIGridCellEventArgs e)
        {
        }
        #endregion
        
        #region timer
        /// <summary>
        /// Each tick refreshes the screen and so clears the remark box.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            refreshScreen();
        }

        /// <summary>
        /// This class adds nothing to CancelEventArgs, and Cancel starts false.
        /// </summary>
        public class TransactionCancelEventArgs : System.ComponentModel.CancelEventArgs
        {
            public TransactionCancelEventArgs()
            {
            }
        }
        #endregion

        public class Setting
        {
            public Setting()
            {

            }
        }
    }
}
