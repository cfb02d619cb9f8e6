/*
 * Defines a WinForms view that places client account and balance labels in a table inside a group
 * box. Clicking the bank, HKD, USD or cash-hold link labels goes through showBalance, which opens
 * a balance detail dialog for the current client account. Each link passes its own report path and
 * argument string. The OK button closes the view with an OK result.
 */
using lib.ui.control;
using lib.core;
using lib.ui;
using lib.client;
using lib.common;
using obmeno.ui;
using obmeno.ui.report;
using System;
using System.Windows.Forms;

namespace obmeno.ui {
    /// <summary>
    /// 客戶投資組合
    /// lblBankHold:銀行結存
    /// linkLblBalanceHKD:買入力(HKD)
    /// linkLblBalanceUSD:買入力(USD)
    /// lblTALLEDEXHold:中央保管結存(HKD)
    /// lblTALLEDEXCashHold:中央保管結存(USD)
    /// 不需要包含interests
    /// 
    /// </summary>
    public partial class ViewClientPortfolioDetail : UIView {
        public ViewClientPortfolioDetail() {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewClientPortfolioDetail));
            this.btnOK = new lib.ui.control.UIButton();
            this.grpSummary = new lib.ui.control.UIGroupBox();
            this.tblSummary = new lib.ui.control.UITableLayoutPanel();
            this.lblBankHold = new System.Windows.Forms.LinkLabel();
            this.linkLblBalanceHKD = new System.Windows.Forms.LinkLabel();
            this.linkLblBalanceUSD = new System.Windows.Forms.LinkLabel();
            this.lblBankHold2 = new System.Windows.Forms.LinkLabel();
            this.lblTALLEDEXHold = new System.Windows.Forms.Label();
            this.lblTALLEDEXCashHold = new System.Windows.Forms.LinkLabel();
            this.lblTALLEDEXHold2 = new System.Windows.Forms.Label();
            this.lblClientAccId = new lib.ui.control.UILabel();
            this.lblAcBranch = new lib.ui.control.UILabel();
            this.lblTotalMarketValue = new lib.ui.control.UILabel();
            this.lblPortfolioValue = new lib.ui.control.UILabel();
            this.grpSummary.SuspendLayout();
            this.tblSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grpSummary
            // 
            resources.ApplyResources(this.grpSummary, "grpSummary");
            this.grpSummary.Controls.Add(this.tblSummary);
            this.grpSummary.FooterHeight = 10;
            this.grpSummary.HeaderHeight = 30;
            this.grpSummary.Name = "grpSummary";
            // 
            // tblSummary
            // 
            resources.ApplyResources(this.tblSummary, "tblSummary");
            this.tblSummary.Controls.Add(this.lblBankHold, 4, 1);
            this.tblSummary.Controls.Add(this.linkLblBalanceHKD, 4, 2);
            this.tblSummary.Controls.Add(this.linkLblBalanceUSD, 4, 4);
            this.tblSummary.Controls.Add(this.lblBankHold2, 3, 1);
            this.tblSummary.Controls.Add(this.lblTALLEDEXHold, 3, 2);
            this.tblSummary.Controls.Add(this.lblTALLEDEXCashHold, 4, 3);
            this.tblSummary.Controls.Add(this.lblTALLEDEXHold2, 3, 3);
            this.tblSummary.Controls.Add(this.lblClientAccId, 0, 1);
            this.tblSummary.Controls.Add(this.lblAcBranch, 0, 2);
            this.tblSummary.Controls.Add(this.lblTotalMarketValue, 3, 5);
            this.tblSummary.Controls.Add(this.lblPortfolioValue, 4, 5);
            this.tblSummary.Name = "tblSummary";
            // 
            // lblBankHold
            // 
            resources.ApplyResources(this.lblBankHold, "lblBankHold");
            this.lblBankHold.AutoEllipsis = this.lblBankHold.GetAutoEllipsis();
            this.lblBankHold.Margin = new System.Windows.Forms.Padding(0);
            this.lblBankHold.Name = "lblBankHold";
            this.lblBankHold.TabStop = true;
            this.lblBankHold.UseMnemonic = false;
            this.lblBankHold.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBankHold_LinkClicked);
            // 
            // linkLblBalanceHKD
            // 
            resources.ApplyResources(this.linkLblBalanceHKD, "linkLblBalanceHKD");
            this.linkLblBalanceHKD.AutoEllipsis = this.linkLblBalanceHKD.GetAutoEllipsis();
            this.linkLblBalanceHKD.Margin = new System.Windows.Forms.Padding(0);
            this.linkLblBalanceHKD.Name = "linkLblBalanceHKD";
            this.linkLblBalanceHKD.TabStop = true;
            this.linkLblBalanceHKD.UseMnemonic = false;
            this.linkLblBalanceHKD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblBalanceHKD_LinkClicked);
            // 
            // linkLblBalanceUSD
            // 
            resources.ApplyResources(this.linkLblBalanceUSD, "linkLblBalanceUSD");
            this.linkLblBalanceUSD.AutoEllipsis = this.linkLblBalanceUSD.GetAutoEllipsis();
            this.linkLblBalanceUSD.Margin = new System.Windows.Forms.Padding(0);
            this.linkLblBalanceUSD.Name = "linkLblBalanceUSD";
            this.linkLblBalanceUSD.TabStop = true;
            this.linkLblBalanceUSD.UseMnemonic = false;
            this.linkLblBalanceUSD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblBalanceUSD_LinkClicked);
            // 
            // lblBankHold2
            // 
            resources.ApplyResources(this.lblBankHold2, "lblBankHold2");
            this.lblBankHold2.AutoEllipsis = this.lblBankHold2.GetAutoEllipsis();
            this.lblBankHold2.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lblBankHold2.Margin = new System.Windows.Forms.Padding(0);
            this.lblBankHold2.Name = "lblBankHold2";
            this.lblBankHold2.TabStop = true;
            this.lblBankHold2.UseMnemonic = false;
            this.lblBankHold2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBankHold_LinkClicked);
            // 
            // lblTALLEDEXHold
            // 
            resources.ApplyResources(this.lblTALLEDEXHold, "lblTALLEDEXHold");
            this.lblTALLEDEXHold.AutoEllipsis = this.lblTALLEDEXHold.GetAutoEllipsis();
            this.lblTALLEDEXHold.Margin = new System.Windows.Forms.Padding(0);
            this.lblTALLEDEXHold.Name = "lblTALLEDEXHold";
            this.lblTALLEDEXHold.UseMnemonic = false;
            // 
            // lblTALLEDEXCashHold
            // 
            resources.ApplyResources(this.lblTALLEDEXCashHold, "lblTALLEDEXCashHold");
            this.lblTALLEDEXCashHold.AutoEllipsis = this.lblTALLEDEXCashHold.GetAutoEllipsis();
            this.lblTALLEDEXCashHold.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lblTALLEDEXCashHold.Margin = new System.Windows.Forms.Padding(0);
            this.lblTALLEDEXCashHold.Name = "lblTALLEDEXCashHold";
            this.lblTALLEDEXCashHold.TabStop = true;
            this.lblTALLEDEXCashHold.UseMnemonic = false;
            this.lblTALLEDEXCashHold.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTALLEDEXCashHold_LinkClicked);
            // 
            // lblTALLEDEXHold2
            // 
            resources.ApplyResources(this.lblTALLEDEXHold2, "lblTALLEDEXHold2");
            this.lblTALLEDEXHold2.AutoEllipsis = this.lblTALLEDEXHold2.GetAutoEllipsis();
            this.lblTALLEDEXHold2.Margin = new System.Windows.Forms.Padding(0);
            this.lblTALLEDEXHold2.Name = "lblTALLEDEXHold2";
            this.lblTALLEDEXHold2.UseMnemonic = false;
            // 
            // lblClientAccId
            // 
            resources.ApplyResources(this.lblClientAccId, "lblClientAccId");
            this.lblClientAccId.AutoEllipsis = this.lblClientAccId.GetAutoEllipsis();
            this.lblClientAccId.Margin = new System.Windows.Forms.Padding(0);
            this.lblClientAccId.Name = "lblClientAccId";
            this.lblClientAccId.Title = "";
            this.lblClientAccId.UseMnemonic = false;
            // 
            // lblAcBranch
            // 
            resources.ApplyResources(this.lblAcBranch, "lblAcBranch");
            this.lblAcBranch.AutoEllipsis = this.lblAcBranch.GetAutoEllipsis();
            this.lblAcBranch.Margin = new System.Windows.Forms.Padding(0);
            this.lblAcBranch.Name = "lblAcBranch";
            this.lblAcBranch.Title = "";
            this.lblAcBranch.UseMnemonic = false;
            // 
            // lblTotalMarketValue
            // 
            this.lblTotalMarketValue.AutoEllipsis = this.lblTotalMarketValue.GetAutoEllipsis();
            this.lblTotalMarketValue.Dock = System.Windows.Forms.DockStyle.Fill;
            resources.ApplyResources(this.lblTotalMarketValue, "lblTotalMarketValue");
            this.lblTotalMarketValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotalMarketValue.Name = "lblTotalMarketValue";
            this.lblTotalMarketValue.UseMnemonic = false;
            // 
            // lblPortfolioValue
            // 
            this.lblPortfolioValue.AutoEllipsis = this.lblPortfolioValue.GetAutoEllipsis();
            this.lblPortfolioValue.Dock = System.Windows.Forms.DockStyle.None;
            resources.ApplyResources(this.lblPortfolioValue, "lblPortfolioValue");
            this.lblPortfolioValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblPortfolioValue.Name = "lblPortfolioValue";
            this.lblPortfolioValue.UseMnemonic = false;
            // 
            // ViewClientPortfolioDetail
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.Controls.Add(this.grpSummary);
            this.Controls.Add(this.btnOK);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewClientPortfolioDetail";
            this.ShowInTaskbar = false;
            this.grpSummary.ResumeLayout(false);
            this.tblSummary.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e) {
            // Setting DialogResult before Close lets a caller of ShowDialog read OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }


        public void showCcy(IWin32Window a_control, string a_cacc_id, string a_ccy) {

            // Opens a ViewApp built around this view, modal to the given window's handle.
            ViewApp l_view = new ViewApp(this);
            l_view.ShowDialog(a_control.Handle);

        }

        public override void initializeUI() {

        }

        /// <summary>
        /// Both lblBankHold and lblBankHold2 use this handler, so they open the same report.
        /// </summary>
        private void lblBankHold_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            showBalance(this, this.ClientAccId, "report/Rpt_Stmt_ATN40C", "REPORT");
        }

        private void linkLblBalanceHKD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            showBalance(this, this.ClientAccId, "report/Rpt_Stmt_ATN11C", "REPORT_CCY(HKD)");
        }

        /// <summary>
        /// The HKD and USD links share one report file and differ only in the currency in the
        /// argument string.
        /// </summary>
        private void linkLblBalanceUSD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            showBalance(this, this.ClientAccId, "report/Rpt_Stmt_ATN11C", "REPORT_CCY(USD)");
        }

        private void showBalance(object a_control, string a_client_acc_id, string a_file, string a_file_args) {
            // Clicks do nothing while the view state is FORM_STATE_NEW.
            if (this.ViewState == SystemDefine.FORM_STATE_NEW) return;

            Dlg_Client_Balance_Detail l_dlg = new Dlg_Client_Balance_Detail();

            // The dialog title is the localized report caption followed by the account id.
            l_dlg.Text = Invariants.GetOverride(Texts.Get("client_profile", "report")) + a_client_acc_id;
            l_dlg.set(a_client_acc_id, a_file, a_file_args, this.UIFormID);

            l_dlg.ClientName = this.lblClientNameChi.Value;
            l_dlg.ShowDialog();
        }

        private void lblTALLEDEXCashHold_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // This link uses the same file as the currency links, but with the plain argument that
            // the bank-hold link passes.
            showBalance(this, this.ClientAccId, "report/Rpt_Stmt_ATN11C", "REPORT");
        }

    }
}
