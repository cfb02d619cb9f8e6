/*
 * Collects an amount to move for an account, with account ID, bank account number and currency
 * shown in disabled fields and only the numeric amount box open for input. Either constructor runs
 * the designer layout and hooks the OK check, and the string constructor or SetMaxAmount sets the
 * amount box's upper bound. On OK the handler needs a new data row from the page, then parses the
 * typed amount and cancels the save when the text is not a number or is above the box's maximum.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dapfor.Utils;
using lib.ui.appform;
using lib.ui.form;
using lib.client;
using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.appgrid;
using Janus.Windows.GridEX;
using mts.client;
using obmeno.ui.control;
using lib.common;

namespace obmeno.ui.view
{
  public partial class ViewCashMoveUnclearToAvailInput : UIDetailDataRowInputView
  {
    /// <summary>
    /// Runs the designer layout and hooks the OK check; the amount cap stays at the designer value
    /// until SetMaxAmount is called.
    /// </summary>
    public ViewCashMoveUnclearToAvailInput()
      : base()
    {
      InitializeComponent();
      this.BeforeOK += this.ViewCashMoveUnclearToAvailInput_BeforeOK;
    }

    /// <summary>
    /// Same as the default constructor, but caps the amount with the given string before the view
    /// is shown.
    /// </summary>
    public ViewCashMoveUnclearToAvailInput(string a_max_amount) : base()
    {
      InitializeComponent();
      this.BeforeOK += this.ViewCashMoveUnclearToAvailInput_BeforeOK;
      // This runs after InitializeComponent because txtMovementAmount exists only once the layout
      // has created it, so a non-numeric string makes the constructor itself throw.
      SetMaxAmount(a_max_amount);
    }

    /// <summary>
    /// Throws FormatException if the string is not numeric, and a null string gives a cap of zero
    /// through Convert.ToDecimal.
    /// </summary>
    public void SetMaxAmount(string a_max_amount)
    {
      txtMovementAmount.NumericMaxValue = Convert.ToDecimal(a_max_amount);
    }

    /// <summary>
    /// The checks run in order and the first failure shows its message and cancels; none of them
    /// writes to the row, and only the upper bound is checked here.
    /// </summary>
    private void ViewCashMoveUnclearToAvailInput_BeforeOK(object sender, EventArgs e)
    {
      DataRow _dr = this.getPage().getNewData();
      if (_dr == null)
      {
        e.Cancel();
        return;
      }
      // Compares the typed text against the current cap; text that is not a number cancels with
      // a message.
      decimal _amount;
      if (!decimal.TryParse(txtMovementAmount.Text, out _amount))
      {
        this.MessageBox("Amount to be moved is not a valid number");
        e.Cancel();
        return;
      }
      // Equal amounts pass: with a cap of 500, typing 500 saves and 500.01 cancels.
      if (_amount > Convert.ToDecimal(txtMovementAmount.NumericMaxValue))
      {
        this.MessageBox("Amount to be moved can't more then max amount");
        e.Cancel();
        return;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.InitializeFields();
      this.lblAcctId = new System.Windows.Forms.Label();
      this.txtAcctId = new System.Windows.Forms.TextBox();
      this.lblAcctIdToDesc = new System.Windows.Forms.Label();
      this.lblBankAcctNum = new System.Windows.Forms.Label();
      this.lblCashTypeFrom = new System.Windows.Forms.Label();
      this.txtBankAcctNum = new System.Windows.Forms.TextBox();
      this.lblCurrency = new System.Windows.Forms.Label();
      this.txtCurrency = new lib.ui.control.UOPLookupCode();
      this.lblMovementAmount = new System.Windows.Forms.Label();
      this.txtMovementAmount = new lib.ui.control.UOPNumericBox();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblCurrency);
      this.panel1.Controls.Add(this.txtCurrency);
      this.panel1.Controls.Add(this.txtBankAcctNum);
      this.panel1.Controls.Add(this.lblCashTypeFrom);
      this.panel1.Controls.Add(this.lblBankAcctNum);
      this.panel1.Controls.Add(this.lblAcctIdToDesc);
      this.panel1.Controls.Add(this.txtAcctId);
      this.panel1.Controls.Add(this.lblAcctId);
      this.panel1.Controls.Add(this.lblMovementAmount);
      this.panel1.Controls.Add(this.txtMovementAmount);
      // 
      // lblAcctId
      // 
      this.lblAcctId.AutoSize = true;
      this.lblAcctId.Location = new System.Drawing.Point(99, 96);
      this.lblAcctId.Name = "lblAcctId";
      this.lblAcctId.Size = new System.Drawing.Size(36, 13);
      this.lblAcctId.TabIndex = 0;
      this.lblAcctId.Text = "Acc ID";
      // 
      // txtAcctId
      // 
      this.txtAcctId.Enabled = false;
      this.txtAcctId.Location = new System.Drawing.Point(231, 93);
      this.txtAcctId.MaxLength = 20;
      this.txtAcctId.Name = "txtAcctId";
      this.txtAcctId.Size = new System.Drawing.Size(99, 20);
      this.txtAcctId.TabIndex = 1;
      // 
      // lblAcctIdToDesc
      // 
      this.lblAcctIdToDesc.AutoSize = true;
      this.lblAcctIdToDesc.Location = new System.Drawing.Point(336, 96);
      this.lblAcctIdToDesc.Name = "lblAcctIdToDesc";
      this.lblAcctIdToDesc.Size = new System.Drawing.Size(13, 13);
      this.lblAcctIdToDesc.TabIndex = 2;
      this.lblAcctIdToDesc.Text = "--";
      // 
      // lblBankAcctNum
      // 
      this.lblBankAcctNum.AutoSize = true;
      this.lblBankAcctNum.Location = new System.Drawing.Point(99, 143);
      this.lblBankAcctNum.Name = "lblBankAcctNum";
      this.lblBankAcctNum.Size = new System.Drawing.Size(131, 13);
      this.lblBankAcctNum.TabIndex = 3;
      this.lblBankAcctNum.Text = "Bank Account Information";
      // 
      // lblCashTypeFrom
      // 
      this.lblCashTypeFrom.AutoSize = true;
      this.lblCashTypeFrom.Location = new System.Drawing.Point(99, 170);
      this.lblCashTypeFrom.Name = "lblCashTypeFrom";
      this.lblCashTypeFrom.Size = new System.Drawing.Size(101, 13);
      this.lblCashTypeFrom.TabIndex = 5;
      this.lblCashTypeFrom.Text = "Bank Account Num";
      // 
      // txtBankAcctNum
      // 
      this.txtBankAcctNum.Enabled = false;
      this.txtBankAcctNum.Location = new System.Drawing.Point(231, 167);
      this.txtBankAcctNum.MaxLength = 20;
      this.txtBankAcctNum.Name = "txtBankAcctNum";
      this.txtBankAcctNum.Size = new System.Drawing.Size(172, 20);
      this.txtBankAcctNum.TabIndex = 6;
      // 
      // lblCurrency
      // 
      this.lblCurrency.AutoSize = true;
      this.lblCurrency.Location = new System.Drawing.Point(99, 251);
      this.lblCurrency.Name = "lblCurrency";
      this.lblCurrency.Size = new System.Drawing.Size(52, 13);
      this.lblCurrency.TabIndex = 9;
      this.lblCurrency.Text = "Currency";
      // 
      // txtCurrency
      // 
      this.txtCurrency.Enabled = false;
      this.txtCurrency.Location = new System.Drawing.Point(231, 248);
      this.txtCurrency.Name = "txtCurrency";
      this.txtCurrency.Size = new System.Drawing.Size(115, 20);
      this.txtCurrency.TabIndex = 10;
      // 
      // lblMovementAmount
      // 
      this.lblMovementAmount.AutoSize = true;
      this.lblMovementAmount.Location = new System.Drawing.Point(99, 225);
      this.lblMovementAmount.Name = "lblMovementAmount";
      this.lblMovementAmount.Size = new System.Drawing.Size(96, 13);
      this.lblMovementAmount.TabIndex = 13;
      this.lblMovementAmount.Text = "Amount to be Move";
      // 
      // txtMovementAmount
      // 
      this.txtMovementAmount.Location = new System.Drawing.Point(231, 222);
      this.txtMovementAmount.Name = "txtMovementAmount";
      this.txtMovementAmount.NumericMaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            65536});
      this.txtMovementAmount.NumericMinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.txtMovementAmount.Size = new System.Drawing.Size(196, 20);
      this.txtMovementAmount.TabIndex = 15;
      this.txtMovementAmount.Text = "0";
      // 
      // ViewCashMoveUnclearToAvailInput
      // 
      this.Name = "ViewCashMoveUnclearToAvailInput";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// The designer disables txtAcctId, txtBankAcctNum and txtCurrency, so only txtMovementAmount
    /// takes input.
    /// </summary>
    private Label lblAcctId;
    private TextBox txtAcctId;
    private Label lblAcctIdToDesc;
    private Label lblBankAcctNum;
    private Label lblCashTypeFrom;
    private TextBox txtBankAcctNum;
    private Label lblCurrency;
    private UOPLookupCode txtCurrency;
    private Label lblMovementAmount;
    private UOPNumericBox txtMovementAmount;
  }
}
