/*
 * Builds an IPO application screen whose behaviour is chosen by a mode string given at
 * construction. The parameterless constructor uses ROLE_IPO_OP. initializeUI then hides four
 * status labels and calls init for that mode alone. InitializeComponent lays out a top strip of
 * two stacked rows, each split into eight percentage columns, with the loan balance and rejected
 * labels in the upper row. The handlers for the dataset control, the buttons, the timer and the
 * broadcast receiver have empty bodies, so raising them changes nothing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.aspect;
using lib.ui;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.form;
using lib.util;
using lib.util.msg;
using lib.msg;
using lib.streaming;

using mts.process.util;
using mts.service.logic.request;
using mts.shared.data;
using lib.ui.report;

namespace obmeno.ui
{
    public partial class ViewProductIPOApplication2 : UIControlFormView
    {
        #region Constructor

        /// <summary>
        /// Chains to the mode constructor, so the default screen gets the one mode that
        /// initializeUI accepts.
        /// </summary>
        public ViewProductIPOApplication2()
            : this(ROLE_IPO_OP)
        {
        }

        public ViewProductIPOApplication2(string a_mode)
        {
            this.is_mode = a_mode;
        }

        /// <summary>
        /// "*" is the only mode initializeUI accepts; any other mode, including ROLE_IPO_BO, makes
        /// it throw.
        /// </summary>
        const string ROLE_IPO_OP = "*";
        /// <summary>
        /// The value getRole returns for "B".
        /// </summary>
        const string ROLE_IPO_BO = "BO";

        /// <summary>
        /// Holds the mode exactly as given. initializeUI's switch compares it with the literal "*",
        /// which is the value of ROLE_IPO_OP.
        /// </summary>
        string is_mode;

        #endregion

        #region Public Methods

        /// <summary>
        /// The status labels start hidden, and the mode is checked after the base UI is built, so
        /// an unknown mode fails when the screen opens rather than when it is constructed.
        /// </summary>
        public override void initializeUI()
        {
            base.initializeUI();

            // el_LoanBalance is not in this list, so it stays visible.
            this.el_Pending.Visible = false;
            this.el_MarginCall.Visible = false;
            this.el_Approved.Visible = false;
            this.el_Rejected.Visible = false;

            switch (this.is_mode)
            {
                // The literal repeats ROLE_IPO_OP, so changing that constant without changing this
                // case makes the default constructor's screen throw.
                case "*":
                    this.init();
                    break;
                default:
                    // A null mode also ends up here, and the message then has nothing after the
                    // colon.
                    throw new Exception("Unknown mode: " + this.is_mode);
            }
        }

        #endregion

        #region Private Methods

        void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        private void btnInfo_Click(object sender, System.EventArgs e)
        {
        }

        private void btnReleaseHold_Click(object sender, EventArgs e)
        {
        }

        private void btnChangeStatus_Click(object sender, EventArgs e)
        {
        }

        private void debugOut(Object a_msg, params Object[] a_param)
        {
            // The message becomes text by concatenation, so a null message is shown as empty text.
            new MessageBox().show(a_msg + "", a_param);
        }

        void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void ViewProductIPOApplication2_BeforeExit(object sender, CancelEventArgs e)
        {
        }

        #endregion

        #region Event Handlers
       
        private void viewIPOApp_Load(object sender, System.EventArgs e)
        {
        }

        private void receiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
        {
        }

        private void releaseIPOHold(string a_ipo_id, System.Collections.IList a_release_list)
        {
        }

        private void refreshGrid()
        {
       
        }

        protected void refreshRejected()
        {
         
        }

        private void updateAvailLoan(DataTable a_table)
        {
          
        }

        private void viewIPOApp_DataRowValuesChanged(object sender, EventArgs e)
        {
        }

        private void btnAcknowledge_Click(object sender, System.EventArgs e)
        {
        }
        private void restoreGridSelection(string a_client_acc_id)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Maps "O" and "B" to their role constants; any other value, including null, gives "+".
        /// </summary>
        private string getRole(string a_mode)
        {
            // String == compares values exactly and is case-sensitive, so "o" or "b" falls through
            // to "+". A "+" mode would make initializeUI throw.
            if (a_mode =="O")
                return ROLE_IPO_OP;
            else if (a_mode == "B")
                return ROLE_IPO_BO;
            else return "+";

        }

        private void btnAccept_Click(object sender, System.EventArgs e)
        {
        }

        private void btnReject_Click(object sender, EventArgs e)
        {
        }

        private void btnUpload_Click(object sender, System.EventArgs e)
        {
        }

        private void txtProductCode_ValueChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// tableLayoutPanel2 is docked to the top at 48 pixels and split 50/50 into two 24-pixel
        /// rows. tableLayoutPanel3 fills the upper row, and tableLayoutPanel1 sits in the lower
        /// row, docked right at 644 pixels wide. Both eight-column panels use percentages that add
        /// up to 100: 20, 12.5, 10, 10, 12.5, 20, 7.5 and 7.5.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.el_LoanBalance = new lib.ui.control.UIPageEventLabel();
            this.el_Rejected = new lib.ui.control.UIPageEventLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(684, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(644, 24);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1328, 48);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.5F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.5F));
            this.tableLayoutPanel3.Controls.Add(this.el_LoanBalance, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.el_Rejected, 1, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1328, 24);
            this.tableLayoutPanel3.TabIndex = 5;
            // 
            // el_LoanBalance
            // 
            this.el_LoanBalance.Date1 = new System.DateTime(((long)(0)));
            this.el_LoanBalance.Date2 = new System.DateTime(((long)(0)));
            this.el_LoanBalance.Date3 = new System.DateTime(((long)(0)));
            this.el_LoanBalance.Date4 = new System.DateTime(((long)(0)));
            this.el_LoanBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.el_LoanBalance.EventBackColor = System.Drawing.Color.PaleGreen;
            this.el_LoanBalance.EventDate = "true";
            this.el_LoanBalance.EventName = "Loan Balance = ";
            this.el_LoanBalance.EventValue = "0.00";
            this.el_LoanBalance.Location = new System.Drawing.Point(0, 0);
            this.el_LoanBalance.Margin = new System.Windows.Forms.Padding(0);
            this.el_LoanBalance.Name = "el_LoanBalance";
            this.el_LoanBalance.Size = new System.Drawing.Size(664, 24);
            this.el_LoanBalance.TabIndex = 4;
            // 
            // el_Rejected
            // 
            this.el_Rejected.Date1 = new System.DateTime(((long)(0)));
            this.el_Rejected.Date2 = new System.DateTime(((long)(0)));
            this.el_Rejected.Date3 = new System.DateTime(((long)(0)));
            this.el_Rejected.Date4 = new System.DateTime(((long)(0)));
            this.el_Rejected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.el_Rejected.EventBackColor = System.Drawing.Color.PaleGreen;
            this.el_Rejected.EventDate = "";
            this.el_Rejected.EventName = "Rejected";
            this.el_Rejected.EventValue = "0";
            this.el_Rejected.Location = new System.Drawing.Point(664, 0);
            this.el_Rejected.Margin = new System.Windows.Forms.Padding(0);
            this.el_Rejected.Name = "el_Rejected";
            this.el_Rejected.Size = new System.Drawing.Size(664, 24);
            this.el_Rejected.TabIndex = 5;
            // 
            // viewIPOApp
            // 
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "viewIPOApp";
            this.Size = new System.Drawing.Size(1328, 512);
            this.Load += new System.EventHandler(this.viewIPOApp_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private UIPageEventLabel el_LoanBalance;
        private UIPageEventLabel el_Rejected;
    }
}
