/*
 * A WinForms data-entry view that records one cash movement, a deposit or a withdrawal, for a
 * client account. The designer controls bind to the single row of tableMove. Clearing the dataset
 * seeds that row with the base currency, the last used type and the server date. Saving copies the
 * row into a CaccCashMoveInfo, validates it, applies the sign and passes it to the trading engine
 * service. Changing the type or currency re-filters the bank-account list, and subclasses tune
 * behaviour through the protected flags and the beforeSave hook.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using lib.util;
using System.Drawing;
using lib.exception;
using obmeno.info;
using obmeno.ui;
using lib.info;
using lib.service;
using obmeno.order;
using Janus.Windows.GridEX;
using lib.ui.control;
using lib.ui.appform;
namespace obmeno.ui
{
    /// <summary>
    /// The designer wires it to the CASH_MOVE dataset control and hides the Open and Delete toolbar
    /// buttons, so the view only enters new movements.
    /// </summary>
    public class ViewCashMove : UIControlFormView
    {
        protected DataTable tableMove;
        private UILabel uiLabel1;
        private UILabel uiLabel4;
        private obmeno.control.TextBoxClient txtCacc;
        protected UITextBox txtRemark;
        private UILabel lblRemark;
        private UILabel uiLabel3;
        private UINumericTextBox uiNumericTextBox1;
        private UICombo txtCcy;
        protected System.ComponentModel.IContainer components;
        private UILabel uiLabel5;
        private UILabel lblBankAcc;
        private UICombo txtBankAcc;
        protected UILabel lblCheque;
        protected UITextBox txtCheque;
        protected UICombo txtType;
        protected UILabel lblRemark1;
        protected UILabel lblRemark2;
        protected UITextBox txtRemark2;
        private UILabel lblMsg;
        protected UIDateTimePicker txtTime;


        /// <summary>
        /// When true, initializeUI shows the limits and save rejects amounts above the feature's
        /// maximum deposit or withdrawal, converted to the base currency.
        /// </summary>
        protected bool smallAmountOnly = false;
        /// <summary>
        /// The type seeded into the row after each clear; save overwrites it with the type just
        /// entered, so the next entry starts with that type.
        /// </summary>
        protected string defaultType = "Deposit";
        /// <summary>
        /// Enables the check that a withdrawal's bank time is not earlier than
        /// getWithdrawMinBankDate.
        /// </summary>
        protected bool checkWithdrawCutOffTime = true;

        public ViewCashMove()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewCashMove));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            this.tableMove = new System.Data.DataTable();
            this.uiLabel1 = new lib.ui.control.UILabel();
            this.uiLabel4 = new lib.ui.control.UILabel();
            this.txtRemark = new lib.ui.control.UITextBox();
            this.lblRemark = new lib.ui.control.UILabel();
            this.uiLabel3 = new lib.ui.control.UILabel();
            this.uiNumericTextBox1 = new lib.ui.control.UINumericTextBox();
            this.txtCcy = new lib.ui.control.UICombo();
            this.txtType = new lib.ui.control.UICombo();
            this.uiLabel5 = new lib.ui.control.UILabel();
            this.lblBankAcc = new lib.ui.control.UILabel();
            this.txtBankAcc = new lib.ui.control.UICombo();
            this.lblCheque = new lib.ui.control.UILabel();
            this.txtCheque = new lib.ui.control.UITextBox();
            this.lblRemark1 = new lib.ui.control.UILabel();
            this.lblRemark2 = new lib.ui.control.UILabel();
            this.txtRemark2 = new lib.ui.control.UITextBox();
            this.lblMsg = new lib.ui.control.UILabel();
            this.txtTime = new lib.ui.control.UIDateTimePicker();
            this.txtCacc = new obmeno.control.TextBoxClient();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableMove)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableMove});
            // 
            // datasetControl
            // 
            this.datasetControl.controlKey = "CASH_MOVE";
            this.datasetControl.DataSetClearAfter += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetEventHandler(this.datasetControl_DataSetClearAfter);
            this.datasetControl.DataSetSaveBefore += new lib.ui.appform.UIDataSetControl.UIDataSetControlDataSetCancelEventHandler(this.datasetControl_DataSetSaveBefore);
            // 
            // tbOpen
            // 
            this.tbOpen.visible = false;
            // 
            // tbDelete
            // 
            this.tbDelete.visible = false;
            // 
            // tableMove
            // 
            this.tableMove.TableName = "cacc_cash_move";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiLabel1.Location = new System.Drawing.Point(267, 10);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(261, 21);
            this.uiLabel1.TabIndex = 16;
            this.uiLabel1.Text = "";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(8, 11);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(109, 21);
            this.uiLabel4.TabIndex = 15;
            this.uiLabel4.Text = "=ClientAcc";
            // 
            // txtRemark
            // 
            this.txtRemark.bindingDataMember = "remark";
            this.txtRemark.bindingDataSource = this.tableMove;
            this.txtRemark.Location = new System.Drawing.Point(123, 78);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(405, 22);
            this.txtRemark.TabIndex = 17;
            this.txtRemark.Text = "uiTextBox1";
            this.txtRemark.Value = "uiTextBox1";
            // 
            // lblRemark
            // 
            this.lblRemark.Location = new System.Drawing.Point(8, 78);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(109, 21);
            this.lblRemark.TabIndex = 18;
            this.lblRemark.Text = "=Remark";
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(8, 33);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(109, 21);
            this.uiLabel3.TabIndex = 19;
            this.uiLabel3.Text = "=Type";
            // 
            // uiNumericTextBox1
            // 
            this.uiNumericTextBox1.bindingDataMember = "amount";
            this.uiNumericTextBox1.bindingDataSource = this.tableMove;
            this.uiNumericTextBox1.Location = new System.Drawing.Point(203, 54);
            this.uiNumericTextBox1.Name = "uiNumericTextBox1";
            this.uiNumericTextBox1.Size = new System.Drawing.Size(96, 22);
            this.uiNumericTextBox1.TabIndex = 20;
            this.uiNumericTextBox1.Text = "0.00";
            this.uiNumericTextBox1.Value = new decimal(new int[] {
            0,
            0,
            0,
            131072});
            this.uiNumericTextBox1.WordWrap = false;
            // 
            // txtCcy
            // 
            this.txtCcy.BackColor = System.Drawing.SystemColors.Window;
            this.txtCcy.bindingDataMember = "ccy";
            this.txtCcy.bindingDataSource = this.tableMove;
            this.txtCcy.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtCcy.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtCcy.DesignTimeLayout = gridEXLayout1;
            this.txtCcy.DisplayMember = "";
            this.txtCcy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCcy.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
            this.txtCcy.Location = new System.Drawing.Point(123, 54);
            this.txtCcy.lookupKey = "CCY";
            this.txtCcy.Name = "txtCcy";
            this.txtCcy.setFirstRowDefault = true;
            this.txtCcy.Size = new System.Drawing.Size(75, 22);
            this.txtCcy.TabIndex = 21;
            this.txtCcy.ValueMember = "";
            this.txtCcy.ValueChanged += new System.EventHandler(this.txtCcy_ValueChanged);
            // 
            // txtType
            // 
            this.txtType.BackColor = System.Drawing.SystemColors.Window;
            this.txtType.bindingDataMember = "tran_type";
            this.txtType.bindingDataSource = this.tableMove;
            this.txtType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtType.DesignTimeLayout = gridEXLayout2;
            this.txtType.DisplayMember = "";
            this.txtType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtType.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
            this.txtType.Location = new System.Drawing.Point(123, 32);
            this.txtType.lookupCondition = "MOVE_TYPE";
            this.txtType.lookupKey = "SYS_LOOKUP";
            this.txtType.Name = "txtType";
            this.txtType.setFirstRowDefault = true;
            this.txtType.Size = new System.Drawing.Size(176, 22);
            this.txtType.TabIndex = 22;
            this.txtType.ValueMember = "";
            this.txtType.ValueChanged += new System.EventHandler(this.txtType_ValueChanged);
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(8, 55);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(109, 21);
            this.uiLabel5.TabIndex = 23;
            this.uiLabel5.Text = "=Amount";
            // 
            // lblBankAcc
            // 
            this.lblBankAcc.Location = new System.Drawing.Point(8, 103);
            this.lblBankAcc.Name = "lblBankAcc";
            this.lblBankAcc.Size = new System.Drawing.Size(109, 21);
            this.lblBankAcc.TabIndex = 24;
            this.lblBankAcc.Tag = "";
            this.lblBankAcc.Text = "=BankAcc";
            // 
            // txtBankAcc
            // 
            this.txtBankAcc.BackColor = System.Drawing.SystemColors.Window;
            this.txtBankAcc.bindingDataMember = "bank_acc_id";
            this.txtBankAcc.bindingDataSource = this.tableMove;
            this.txtBankAcc.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            this.txtBankAcc.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.txtBankAcc.DesignTimeLayout = gridEXLayout3;
            this.txtBankAcc.DisplayMember = "";
            this.txtBankAcc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBankAcc.ImageVerticalAlignment = Janus.Windows.GridEX.ImageVerticalAlignment.Near;
            this.txtBankAcc.Location = new System.Drawing.Point(123, 102);
            this.txtBankAcc.lookupKey = "BANK_ACC";
            this.txtBankAcc.Name = "txtBankAcc";
            this.txtBankAcc.setFirstRowDefault = true;
            this.txtBankAcc.showNullForDefaultInList = true;
            this.txtBankAcc.Size = new System.Drawing.Size(176, 22);
            this.txtBankAcc.TabIndex = 25;
            this.txtBankAcc.Tag = "";
            this.txtBankAcc.ValueMember = "";
            // 
            // lblCheque
            // 
            this.lblCheque.Location = new System.Drawing.Point(324, 103);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(76, 21);
            this.lblCheque.TabIndex = 26;
            this.lblCheque.Tag = "DEPOSIT";
            this.lblCheque.Text = "=ChequeNo";
            // 
            // txtCheque
            // 
            this.txtCheque.bindingDataMember = "cheque_no";
            this.txtCheque.bindingDataSource = this.tableMove;
            this.txtCheque.Location = new System.Drawing.Point(404, 103);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(124, 22);
            this.txtCheque.TabIndex = 27;
            this.txtCheque.Tag = "DEPOSIT";
            this.txtCheque.Text = "uiTextBox2";
            this.txtCheque.Value = "uiTextBox2";
            // 
            // lblRemark1
            // 
            this.lblRemark1.Location = new System.Drawing.Point(8, 128);
            this.lblRemark1.Name = "lblRemark1";
            this.lblRemark1.Size = new System.Drawing.Size(109, 21);
            this.lblRemark1.TabIndex = 29;
            this.lblRemark1.Tag = "";
            this.lblRemark1.Text = "[Time]";
            // 
            // lblRemark2
            // 
            this.lblRemark2.Location = new System.Drawing.Point(322, 128);
            this.lblRemark2.Name = "lblRemark2";
            this.lblRemark2.Size = new System.Drawing.Size(76, 21);
            this.lblRemark2.TabIndex = 31;
            this.lblRemark2.Tag = "";
            this.lblRemark2.Text = "[Remark]2";
            this.lblRemark2.Visible = false;
            // 
            // txtRemark2
            // 
            this.txtRemark2.bindingDataMember = "remark2";
            this.txtRemark2.bindingDataSource = this.tableMove;
            this.txtRemark2.Location = new System.Drawing.Point(404, 128);
            this.txtRemark2.Name = "txtRemark2";
            this.txtRemark2.Size = new System.Drawing.Size(124, 22);
            this.txtRemark2.TabIndex = 30;
            this.txtRemark2.Tag = "";
            this.txtRemark2.Text = "uiTextBox4";
            this.txtRemark2.Value = "uiTextBox4";
            this.txtRemark2.Visible = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(305, 54);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(223, 19);
            this.lblMsg.TabIndex = 32;
            this.lblMsg.Text = "";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtTime
            // 
            this.txtTime.BindableValue = new System.DateTime(2010, 10, 31, 0, 0, 0, 0);
            this.txtTime.bindingDataMember = "bank_time";
            this.txtTime.bindingDataSource = this.tableMove;
            this.txtTime.CustomFormat = "HH:mm dd/MM/yyyy";
            this.txtTime.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.txtTime.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.txtTime.DropDownCalendar.Name = "";
            this.txtTime.DropDownCalendar.Size = new System.Drawing.Size(166, 171);
            this.txtTime.DropDownCalendar.TabIndex = 0;
            this.txtTime.Location = new System.Drawing.Point(123, 127);
            this.txtTime.Name = "txtTime";
            this.txtTime.Nullable = true;
            this.txtTime.ShowNullButton = true;
            this.txtTime.Size = new System.Drawing.Size(176, 22);
            this.txtTime.TabIndex = 102;
            this.txtTime.Tag = "";
            this.txtTime.Value = new System.DateTime(2010, 10, 31, 0, 0, 0, 0);
            // 
            // txtCacc
            // 
            this.txtCacc.bindingDataMember = "";
            this.txtCacc.Callback = null;
            this.txtCacc.labelName = this.uiLabel1;
            this.txtCacc.Location = new System.Drawing.Point(123, 10);
            this.txtCacc.Name = "txtCacc";
            this.txtCacc.Size = new System.Drawing.Size(140, 22);
            this.txtCacc.TabIndex = 14;
            this.txtCacc.Tag = "";
            // 
            // ViewCashMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblRemark2);
            this.Controls.Add(this.txtRemark2);
            this.Controls.Add(this.lblRemark1);
            this.Controls.Add(this.txtCheque);
            this.Controls.Add(this.lblCheque);
            this.Controls.Add(this.txtBankAcc);
            this.Controls.Add(this.lblBankAcc);
            this.Controls.Add(this.uiLabel5);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.txtCcy);
            this.Controls.Add(this.uiNumericTextBox1);
            this.Controls.Add(this.uiLabel3);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.uiLabel1);
            this.Controls.Add(this.uiLabel4);
            this.Controls.Add(this.txtCacc);
            this.Name = "ViewCashMove";
            this.Size = new System.Drawing.Size(550, 166);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.uiLabel4, 0);
            this.Controls.SetChildIndex(this.uiLabel1, 0);
            this.Controls.SetChildIndex(this.txtRemark, 0);
            this.Controls.SetChildIndex(this.lblRemark, 0);
            this.Controls.SetChildIndex(this.uiLabel3, 0);
            this.Controls.SetChildIndex(this.uiNumericTextBox1, 0);
            this.Controls.SetChildIndex(this.txtCcy, 0);
            this.Controls.SetChildIndex(this.txtType, 0);
            this.Controls.SetChildIndex(this.uiLabel5, 0);
            this.Controls.SetChildIndex(this.lblBankAcc, 0);
            this.Controls.SetChildIndex(this.txtBankAcc, 0);
            this.Controls.SetChildIndex(this.lblCheque, 0);
            this.Controls.SetChildIndex(this.txtCheque, 0);
            this.Controls.SetChildIndex(this.lblRemark1, 0);
            this.Controls.SetChildIndex(this.txtRemark2, 0);
            this.Controls.SetChildIndex(this.lblRemark2, 0);
            this.Controls.SetChildIndex(this.lblMsg, 0);
            this.Controls.SetChildIndex(this.txtTime, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableMove)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Hook for subclasses, called after all validation; the amount is still positive here, and
        /// withdrawals are negated only after it returns.
        /// </summary>
        protected virtual void beforeSave(CaccCashMoveInfo a_info)
        {
        }
        public override void initializeUI()
        {
            base.initializeUI();

            if (smallAmountOnly)
            {
                // With limits of 5000 and 2000 this reads "<= $5,000 (Deposit), <= $2,000
                // (Withdraw)", with both words passed through the message lookup.
                lblMsg.Text = "<= $" + MTSClientInfo.CurrentFeature.MaxCashDepositAmt.ToString("n0") + " (" + ClientInfo.msg("Deposit") + "), " +
                    "<= $" + MTSClientInfo.CurrentFeature.MaxCashWithdrawAmt.ToString("n0") + " (" + ClientInfo.msg("Withdraw") + ")";
            }
        }
        private void debugOut(object a_msg, params object[] a_param)
        {
            Library.debugOut(this, a_msg, a_param);
        }
        protected DataRow getClientInfo()
        {
            // The client row chosen in txtCacc; save reads client_acc_id from it.
            return this.txtCacc.clientInfo;
        }

        private void datasetControl_DataSetSaveBefore(object sender, lib.ui.appform.UIDataSetControlDataSetCancelEventArgs e)
        {
            DataRow r = currentEditingRow(tableMove);
            CaccCashMoveInfo h = new CaccCashMoveInfo();
            h.client_acc_id = getClientInfo()["client_acc_id"].ToString();
            h.ccy = r["ccy"].ToString();
            h.tran_type = r["tran_type"].ToString();
            h.remark = r["remark"].ToString();
            h.remark1 = r["remark1"].ToString();
            // A non-null bank time replaces remark1, so 31 Oct 14:05 is stored as "10-31 14:05".
            if (!r.IsNull("bank_time")) h.remark1 = Library.toDateTime(r["bank_time"]).ToString("MM-dd HH:mm");
            h.remark2 = r["remark2"].ToString();
            h.remark3 = r["remark3"].ToString();
            h.remark4 = r["remark4"].ToString();
            h.remark5 = r["remark5"].ToString();
            h.bank_time = Library.toDateTime(r["bank_time"]);

            // The cut-off check covers any type starting with "Withdraw", while the small-amount
            // branch below tests for "Withdraw" exactly, so other Withdraw types are held to the
            // deposit limit.
            if (checkWithdrawCutOffTime && h.tran_type.StartsWith("Withdraw"))
            {
                DateTime minWithdrawDate = getWithdrawMinBankDate();
                if (h.bank_time < minWithdrawDate)
                {
                    throw new AppException("Error.Value1>=Value2", lblRemark1.Text + "(" + h.bank_time.ToString("yyyy-MM-dd") + ")", minWithdrawDate.ToString("yyyy-MM-dd"));
                }
            }
            h.status = MTSClientInfo.CurrentFeature.DefaultCashMoveStatus;
            // This is set before the amount checks, so a save rejected below still changes the
            // type the next cleared row starts with.
            defaultType = h.tran_type;
            decimal amt = Library.toDecimal(r["amount"]);
            // Zero and negative amounts are rejected.
            if (amt <= 0) throw new AppException("Error.NullValue", "=Amount");
            h.amount = amt;

            if (smallAmountOnly)
            {
                debugOut("check small amount for " + h.tran_type + ", amt = " + h.ccy + " " + h.amount);
                // The amount is converted to the base currency at the currency's rate before the
                // comparison, so 1000 at a rate of 7.8 gives 7800.00.
                decimal baseAmt = Library.round(h.amount * MTSClientInfo.getCcyRate(h.ccy), 2);
                if (h.tran_type == "Withdraw")
                {
                    if (baseAmt > MTSClientInfo.CurrentFeature.MaxCashWithdrawAmt) throw new AppException("Error.Value1<=Value2", "=Amt", ClientInfo.BaseCcy + " " + MTSClientInfo.CurrentFeature.MaxCashWithdrawAmt.ToString("n2"));
                }
                else if (baseAmt > MTSClientInfo.CurrentFeature.MaxCashDepositAmt) throw new AppException("Error.Value1<=Value2", "=Amt", ClientInfo.BaseCcy + " " + MTSClientInfo.CurrentFeature.MaxCashDepositAmt.ToString("n2"));
            }
            h.bank_acc_id = r["bank_acc_id"].ToString();
            h.cheque_no = r["cheque_no"].ToString();

            beforeSave(h);
            //For Withdrawal, -ve amount;
            if (defaultType == "Withdraw") h.amount = -amt; else h.amount = amt;
            // The insert runs only after every check above has passed, because each failed check
            // throws first.
            var service = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);
            service.insertCaccCash(h);
        }
        private void datasetControl_DataSetClearAfter(object sender, lib.ui.appform.UIDataSetControlDataSetEventArgs e)
        {
            DataRow r = currentEditingRow(tableMove);
            r["ccy"] = ClientInfo.BaseCcy;
            r["tran_type"] = defaultType;
            // The bank time defaults to the server date rather than the local clock.
            r["bank_time"] = UIMainForm.activeMainForm.serverClock.getServerDate();
            // The row edit is committed first, and only then is the client box cleared, so the
            // next entry starts with no client.
            endCurrentEdit(tableMove);
            txtCacc.clearText();
        }
        protected DateTime getWithdrawMinBankDate()
        {
            // Returns the server date, or the next day once the server time is past the cut-off.
            // With a cut-off of "16:00:00", 16:30:00 gives tomorrow. The comparison is on
            // fixed-width "HH:mm:ss" text, and an empty cut-off always gives today.
            DateTime d = UIMainForm.activeMainForm.serverClock.getServerDate();
            if (!Library.isEmpty(MTSClientInfo.CurrentFeature.CashWithdrawCutOffTime))
            {
                if (UIMainForm.activeMainForm.serverClock.getServerTime().ToString("HH:mm:ss").CompareTo(MTSClientInfo.CurrentFeature.CashWithdrawCutOffTime) > 0)
                {
                    d = d.AddDays(1);
                }
            }
            return d;
        }

        private void txtType_ValueChanged(object sender, EventArgs e)
        {
            var tranType = Library.toString(txtType.Value);
            // Shows the controls tagged DEPOSIT, which are the cheque label and box, only for
            // types starting with "Deposit".
            Library.setControlsVisible(this, "DEPOSIT", tranType.StartsWith("Deposit"));
            filterBankAcc();
            // Bank times can be picked no earlier than 100 days before the server date.
            txtTime.MinDate = UIMainForm.activeMainForm.serverClock.getServerDate().AddDays(-100);
        }

        private void filterBankAcc()
        {
            var tranType = Library.toString(txtType.Value);
            var ccy = Library.toString(txtCcy.Value);
            if (tranType.StartsWith("Deposit"))
            {
                // The "bank_acc_id is null" term keeps the blank entry in the list. Otherwise only
                // accounts flagged for this use and in the selected currency remain.
                txtBankAcc.setDropDownRowFilter("bank_acc_id is null or (deposit_use = 'Y' and ccy = '" + ccy + "')");
            }
            else
            {
                txtBankAcc.setDropDownRowFilter("bank_acc_id is null or (payment_use = 'Y' and ccy = '" + ccy + "')");
            }
        }

        private void txtCcy_ValueChanged(object sender, EventArgs e)
        {
            // A currency change re-filters the bank-account list, because the filter includes the
            // currency.
            filterBankAcc();
        }

        #region trans types
        /// <summary>Names the movement types in the type combo (a subclass sets its Convert).</summary>
        protected TransType transType = new TransType();
        private TransTypeHandler m_transTypeHandler;

        /// <summary>
        /// Built from transType on first access and then reused, so replacing transType afterwards
        /// does not change the handler.
        /// </summary>
        protected TransTypeHandler transTypeHandler
        {
            get
            {
                if (m_transTypeHandler == null) m_transTypeHandler = new TransTypeHandler(transType);
                return m_transTypeHandler;
            }
        }

        /// <summary>The name of a movement type: its message.</summary>
        protected virtual string transTypeConvert(string a_type)
        {
            return ClientInfo.msg(a_type);
        }
        #endregion



		/// <summary>
		/// Nested exception types that carry a fixed message; this class does not throw them.
		/// </summary>
		public class HKID_NotMatch : ApplicationException
		{
			public HKID_NotMatch() : base("The account is not joint account!")
			{
			}
		}

		public class Last_Name_NotMatch : ApplicationException
		{
			public Last_Name_NotMatch() : base("The account is not joint account!")
			{
			}
		}
    }
}
