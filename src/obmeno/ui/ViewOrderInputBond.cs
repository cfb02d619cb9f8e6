/*
 * A bond buy-order entry view. The constructor builds the controls, and initializeUI attaches
 * handlers to them. Validating the price or the nominal recomputes the amount. Save checks the
 * order, recomputes the amount, builds one parameter row keyed by a new sequence id, and runs it
 * as a single BondOrder.Insert transaction. It then shows that id and the nominal on screen.
 */
using System;
using System.Windows.Forms;

using lib.ui;
using lib.ui.consts;
using lib.ui.control;
using lib.ui.events;
using lib.ui.win32;
using lib.ui.win32.winuser;
using lib.ui.win32.winuser.More;
using lib.ui.util;
using lib.ui.form;
using lib.ui.table;

using lib.common;
using lib.streaming;
using obmeno.order;
using obmeno.pricefeed;

namespace obmeno.ui
{
  public partial class ViewOrderInputBond : UIFunctionFormView
  {
    #region Constructor

    public ViewOrderInputBond() : base()
    {
      // initializeUI subscribes to events on fields created here, so this must run first or those
      // subscriptions would hit null controls.
      InitializeComponent();
    }

    #endregion

    #region Public Method

    /// <summary>
    /// Base setup runs first, and only then are the control handlers attached.
    /// </summary>
    public override void initializeUI()
    {
      base.initializeUI();

      // Event
      btnSave.Click += btnSave_Click;
      // Both price and quantity feed recalculateAmount, so a change to either one recomputes the
      // amount once that field validates.
      txtTradePriceClient.Validated += txtTradePriceClient_Validated;
      txtCalcModeClient.LookupValueChanged += txtCalcModeClient_LookupValueChanged;
      txtQty.Validated += txtQty_Validated;
      txtProductBond.Validated += txtProductBond_Validated;

    }
    #endregion //Public Method

    #region Event Handler

    /// <summary>
    /// Places the order typed (statement BondOrder.Insert) and shows its order number and the nominal as the
    /// customer and decimal quantity references.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      // If validation fails, the save stops here and leaves the fields as they are.
      if (!isValidOrder())
      {
        return;
      }
      // Recomputing just before reading makes gross_amount and net_amt follow the current nominal
      // and price rather than whatever amount was last displayed.
      recalculateAmount();
      decimal l_qty = txtQty.getValue();
      decimal l_price = txtTradePriceClient.getValue();
      lib.data.ParameterRow l_order = new lib.data.ParameterRow();
      // The same id is the row key and the order number shown to the user after saving.
      string l_tran_id = lib.info.ClientInfo.CurrentDBEngine.newSeqGuid();
      l_order.addParameter("tran_id", l_tran_id);
      // Side is fixed to "B" and status to "N". create_time keeps the clock time, while trd_date
      // is today's date at midnight.
      l_order.addParameter("bs", "B");
      // A product typed as " xs12 " is stored as "XS12".
      l_order.addParameter("product_id", txtProductBond.Text.Trim().ToUpper());
      l_order.addParameter("qty", l_qty);
      l_order.addParameter("price", l_price);
      l_order.addParameter("gross_amount", txtAmountClient.getValue());
      l_order.addParameter("net_amt", txtAmountClient.getValue());
      l_order.addParameter("ord_status", "N");
      l_order.addParameter("trade_type", txtOrderType.Text);
      l_order.addParameter("calc_mode", txtCalcModeClient.Text);
      l_order.addParameter("remark", txtClientRemark.Text);
      l_order.addParameter("internal_remark", txtInternalRemark.Text);
      l_order.addParameter("login_name", lib.info.ClientInfo.CurrentLogonUser);
      l_order.addParameter("input_channel", "MTS");
      l_order.addParameter("create_time", DateTime.Now);
      l_order.addParameter("trd_date", DateTime.Today);
      lib.data.Transaction l_tran = new lib.data.Transaction();
      l_tran.addSqlStatement("BondOrder.Insert", l_order);
      // If executeTransaction throws, the order number and the quantity references below are left
      // unchanged, because they are set only after it returns.
      lib.info.ClientInfo.CurrentDBEngine.executeTransaction(l_tran);
      txtOrderNo.Text = l_tran_id;
      // Format "0" rounds to a whole number and "0.00" to two places. A nominal of 5000.256 shows
      // as "5000" and "5000.26".
      txtCustQtyRef.Text = l_qty.ToString("0");
      txtDecimalQtyRef.Text = l_qty.ToString("0.00");
    }

    private void invokeAutoFillClientEnquiry(object state)
    {
  
    }

    /// <summary>
    /// Clears the entry fields, enables Save again and puts focus on the bond product, so the next
    /// order starts from the product.
    /// </summary>
    private void Reset()
    {
      txtConditionMatchByClient.resetValue();
      txtConditionMatchByClient.resetValue();

      txtProductBond.resetValue();

      txtTradePriceClient.resetValue();
      txtPriceClient.resetValue();

      txtOrderType.resetValue();
      txtConditionMatchByClient.resetValue();

      txtQty.resetValue();

      txtAmountClient.resetValue();
      txtCalcModeClient.resetValue();

      txtClientRemark.resetValue();
      txtInternalRemark.resetValue();

      btnSave.Enabled = true;

      txtProductBond.focus();
    }

    #endregion

    #region Control Event Handler

    private void txtTradePriceClient_Validated(object sender, EventArgs e)
    {
      // recalculateAmount uses Math.Round's default midpoint-to-even rule. For example, nominal 10
      // at price 0.125 gives 0.0125, which becomes 0.01 and not 0.02.
      recalculateAmount();
    }

    private void txtCalcModeClient_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
    {
    }

    private void txtQty_Validated(object sender, EventArgs e)
    {
      recalculateAmount();
    }
    #endregion //Control Event Handler
    #region Private Method (Info)

    /// <summary>
    /// Recalculate amount in different case.
    /// </summary>
    private void recalculateAmount()
    {
      // the price is per 100 of nominal, as on the amend screen: 5000 at 98.5 is 4925
      txtAmountClient.Value = Math.Round(txtQty.getValue() * txtTradePriceClient.getValue() / 100, 2);
    }

    /// <summary>
    /// An order needs a bond, a nominal and a trade price above zero.
    /// </summary>
    private bool isValidOrder()
    {
      // Checks run in order (bond, nominal, price), and the first failure throws AppException
      // "Error.NullValue" naming that field. The caller gets an exception instead of false. A zero
      // or negative value fails the same way as a blank.
      if (txtProductBond.Text.Trim().Length == 0)
      {
        throw new lib.exception.AppException("Error.NullValue", "=Bond");
      }
      if (txtQty.getValue() <= 0)
      {
        throw new lib.exception.AppException("Error.NullValue", "=Nominal");
      }
      if (txtTradePriceClient.getValue() <= 0)
      {
        throw new lib.exception.AppException("Error.NullValue", "=Price");
      }
      // Reached only when all three checks pass.
      return true;
    }
    #endregion //Private Method (Info)

  
    private void txtProductBond_Validated(object sender, EventArgs e)
    {
    }

    #region UI

    /// <summary>
    /// Only delegates to the base; this class holds no component container of its own.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }

    /// <summary>
    /// Adds 13 label and input pairs plus Save in one column, rows 26 pixels apart, with tab order
    /// 0 to 13 from top to bottom. Layout stays suspended until every control has been added.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblProductBond = new System.Windows.Forms.Label();
      this.txtProductBond = new lib.ui.control.UITextBox();
      this.lblOrderType = new System.Windows.Forms.Label();
      this.txtOrderType = new lib.ui.control.UITextBox();
      this.lblConditionMatchByClient = new System.Windows.Forms.Label();
      this.txtConditionMatchByClient = new lib.ui.control.UITextBox();
      this.lblTradePriceClient = new System.Windows.Forms.Label();
      this.txtTradePriceClient = new lib.ui.control.UINumericTextBox();
      this.lblPriceClient = new System.Windows.Forms.Label();
      this.txtPriceClient = new lib.ui.control.UINumericTextBox();
      this.lblCalcModeClient = new System.Windows.Forms.Label();
      this.txtCalcModeClient = new lib.ui.control.UICombo();
      this.lblQty = new System.Windows.Forms.Label();
      this.txtQty = new lib.ui.control.UINumericTextBox();
      this.lblAmountClient = new System.Windows.Forms.Label();
      this.txtAmountClient = new lib.ui.control.UINumericTextBox();
      this.lblCustQtyRef = new System.Windows.Forms.Label();
      this.txtCustQtyRef = new lib.ui.control.UITextBox();
      this.lblDecimalQtyRef = new System.Windows.Forms.Label();
      this.txtDecimalQtyRef = new lib.ui.control.UITextBox();
      this.lblClientRemark = new System.Windows.Forms.Label();
      this.txtClientRemark = new lib.ui.control.UITextBox();
      this.lblInternalRemark = new System.Windows.Forms.Label();
      this.txtInternalRemark = new lib.ui.control.UITextBox();
      this.lblOrderNo = new System.Windows.Forms.Label();
      this.txtOrderNo = new lib.ui.control.UITextBox();
      this.btnSave = new lib.ui.control.UIButton();
      this.SuspendLayout();
      // 
      // lblProductBond
      // 
      this.lblProductBond.Location = new System.Drawing.Point(8, 12);
      this.lblProductBond.Name = "lblProductBond";
      this.lblProductBond.Size = new System.Drawing.Size(100, 20);
      this.lblProductBond.Text = "Bond";
      // 
      // txtProductBond
      // 
      this.txtProductBond.Location = new System.Drawing.Point(112, 10);
      this.txtProductBond.Name = "txtProductBond";
      this.txtProductBond.Size = new System.Drawing.Size(140, 20);
      this.txtProductBond.TabIndex = 0;
      // 
      // lblOrderType
      // 
      this.lblOrderType.Location = new System.Drawing.Point(8, 38);
      this.lblOrderType.Name = "lblOrderType";
      this.lblOrderType.Size = new System.Drawing.Size(100, 20);
      this.lblOrderType.Text = "Order Type";
      // 
      // txtOrderType
      // 
      this.txtOrderType.Location = new System.Drawing.Point(112, 36);
      this.txtOrderType.Name = "txtOrderType";
      this.txtOrderType.Size = new System.Drawing.Size(140, 20);
      this.txtOrderType.TabIndex = 1;
      // 
      // lblConditionMatchByClient
      // 
      this.lblConditionMatchByClient.Location = new System.Drawing.Point(8, 64);
      this.lblConditionMatchByClient.Name = "lblConditionMatchByClient";
      this.lblConditionMatchByClient.Size = new System.Drawing.Size(100, 20);
      this.lblConditionMatchByClient.Text = "Condition";
      // 
      // txtConditionMatchByClient
      // 
      this.txtConditionMatchByClient.Location = new System.Drawing.Point(112, 62);
      this.txtConditionMatchByClient.Name = "txtConditionMatchByClient";
      this.txtConditionMatchByClient.Size = new System.Drawing.Size(140, 20);
      this.txtConditionMatchByClient.TabIndex = 2;
      // 
      // lblTradePriceClient
      // 
      this.lblTradePriceClient.Location = new System.Drawing.Point(8, 90);
      this.lblTradePriceClient.Name = "lblTradePriceClient";
      this.lblTradePriceClient.Size = new System.Drawing.Size(100, 20);
      this.lblTradePriceClient.Text = "Trade Price";
      // 
      // txtTradePriceClient
      // 
      this.txtTradePriceClient.Location = new System.Drawing.Point(112, 88);
      this.txtTradePriceClient.Name = "txtTradePriceClient";
      this.txtTradePriceClient.Size = new System.Drawing.Size(140, 20);
      this.txtTradePriceClient.TabIndex = 3;
      // 
      // lblPriceClient
      // 
      this.lblPriceClient.Location = new System.Drawing.Point(8, 116);
      this.lblPriceClient.Name = "lblPriceClient";
      this.lblPriceClient.Size = new System.Drawing.Size(100, 20);
      this.lblPriceClient.Text = "Price";
      // 
      // txtPriceClient
      // 
      this.txtPriceClient.Location = new System.Drawing.Point(112, 114);
      this.txtPriceClient.Name = "txtPriceClient";
      this.txtPriceClient.Size = new System.Drawing.Size(140, 20);
      this.txtPriceClient.TabIndex = 4;
      // 
      // lblCalcModeClient
      // 
      this.lblCalcModeClient.Location = new System.Drawing.Point(8, 142);
      this.lblCalcModeClient.Name = "lblCalcModeClient";
      this.lblCalcModeClient.Size = new System.Drawing.Size(100, 20);
      this.lblCalcModeClient.Text = "Calc Mode";
      // 
      // txtCalcModeClient
      // 
      this.txtCalcModeClient.Location = new System.Drawing.Point(112, 140);
      this.txtCalcModeClient.Name = "txtCalcModeClient";
      this.txtCalcModeClient.Size = new System.Drawing.Size(140, 20);
      this.txtCalcModeClient.TabIndex = 5;
      // 
      // lblQty
      // 
      this.lblQty.Location = new System.Drawing.Point(8, 168);
      this.lblQty.Name = "lblQty";
      this.lblQty.Size = new System.Drawing.Size(100, 20);
      this.lblQty.Text = "Nominal";
      // 
      // txtQty
      // 
      this.txtQty.Location = new System.Drawing.Point(112, 166);
      this.txtQty.Name = "txtQty";
      this.txtQty.Size = new System.Drawing.Size(140, 20);
      this.txtQty.TabIndex = 6;
      // 
      // lblAmountClient
      // 
      this.lblAmountClient.Location = new System.Drawing.Point(8, 194);
      this.lblAmountClient.Name = "lblAmountClient";
      this.lblAmountClient.Size = new System.Drawing.Size(100, 20);
      this.lblAmountClient.Text = "Amount";
      // 
      // txtAmountClient
      // 
      this.txtAmountClient.Location = new System.Drawing.Point(112, 192);
      this.txtAmountClient.Name = "txtAmountClient";
      this.txtAmountClient.Size = new System.Drawing.Size(140, 20);
      this.txtAmountClient.TabIndex = 7;
      // 
      // lblCustQtyRef
      // 
      this.lblCustQtyRef.Location = new System.Drawing.Point(8, 220);
      this.lblCustQtyRef.Name = "lblCustQtyRef";
      this.lblCustQtyRef.Size = new System.Drawing.Size(100, 20);
      this.lblCustQtyRef.Text = "Cust Qty Ref";
      // 
      // txtCustQtyRef
      // 
      this.txtCustQtyRef.Location = new System.Drawing.Point(112, 218);
      this.txtCustQtyRef.Name = "txtCustQtyRef";
      this.txtCustQtyRef.Size = new System.Drawing.Size(140, 20);
      this.txtCustQtyRef.TabIndex = 8;
      // 
      // lblDecimalQtyRef
      // 
      this.lblDecimalQtyRef.Location = new System.Drawing.Point(8, 246);
      this.lblDecimalQtyRef.Name = "lblDecimalQtyRef";
      this.lblDecimalQtyRef.Size = new System.Drawing.Size(100, 20);
      this.lblDecimalQtyRef.Text = "Decimal Qty Ref";
      // 
      // txtDecimalQtyRef
      // 
      this.txtDecimalQtyRef.Location = new System.Drawing.Point(112, 244);
      this.txtDecimalQtyRef.Name = "txtDecimalQtyRef";
      this.txtDecimalQtyRef.Size = new System.Drawing.Size(140, 20);
      this.txtDecimalQtyRef.TabIndex = 9;
      // 
      // lblClientRemark
      // 
      this.lblClientRemark.Location = new System.Drawing.Point(8, 272);
      this.lblClientRemark.Name = "lblClientRemark";
      this.lblClientRemark.Size = new System.Drawing.Size(100, 20);
      this.lblClientRemark.Text = "Client Remark";
      // 
      // txtClientRemark
      // 
      this.txtClientRemark.Location = new System.Drawing.Point(112, 270);
      this.txtClientRemark.Name = "txtClientRemark";
      this.txtClientRemark.Size = new System.Drawing.Size(140, 20);
      this.txtClientRemark.TabIndex = 10;
      // 
      // lblInternalRemark
      // 
      this.lblInternalRemark.Location = new System.Drawing.Point(8, 298);
      this.lblInternalRemark.Name = "lblInternalRemark";
      this.lblInternalRemark.Size = new System.Drawing.Size(100, 20);
      this.lblInternalRemark.Text = "Internal Remark";
      // 
      // txtInternalRemark
      // 
      this.txtInternalRemark.Location = new System.Drawing.Point(112, 296);
      this.txtInternalRemark.Name = "txtInternalRemark";
      this.txtInternalRemark.Size = new System.Drawing.Size(140, 20);
      this.txtInternalRemark.TabIndex = 11;
      // 
      // lblOrderNo
      // 
      this.lblOrderNo.Location = new System.Drawing.Point(8, 324);
      this.lblOrderNo.Name = "lblOrderNo";
      this.lblOrderNo.Size = new System.Drawing.Size(100, 20);
      this.lblOrderNo.Text = "Order No";
      // 
      // txtOrderNo
      // 
      this.txtOrderNo.Location = new System.Drawing.Point(112, 322);
      this.txtOrderNo.Name = "txtOrderNo";
      this.txtOrderNo.Size = new System.Drawing.Size(140, 20);
      this.txtOrderNo.TabIndex = 12;
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(112, 352);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(72, 24);
      this.btnSave.TabIndex = 13;
      this.btnSave.Text = "Save";
      // 
      // ViewOrderInputBond
      // 
      this.Controls.Add(this.lblProductBond);
      this.Controls.Add(this.txtProductBond);
      this.Controls.Add(this.lblOrderType);
      this.Controls.Add(this.txtOrderType);
      this.Controls.Add(this.lblConditionMatchByClient);
      this.Controls.Add(this.txtConditionMatchByClient);
      this.Controls.Add(this.lblTradePriceClient);
      this.Controls.Add(this.txtTradePriceClient);
      this.Controls.Add(this.lblPriceClient);
      this.Controls.Add(this.txtPriceClient);
      this.Controls.Add(this.lblCalcModeClient);
      this.Controls.Add(this.txtCalcModeClient);
      this.Controls.Add(this.lblQty);
      this.Controls.Add(this.txtQty);
      this.Controls.Add(this.lblAmountClient);
      this.Controls.Add(this.txtAmountClient);
      this.Controls.Add(this.lblCustQtyRef);
      this.Controls.Add(this.txtCustQtyRef);
      this.Controls.Add(this.lblDecimalQtyRef);
      this.Controls.Add(this.txtDecimalQtyRef);
      this.Controls.Add(this.lblClientRemark);
      this.Controls.Add(this.txtClientRemark);
      this.Controls.Add(this.lblInternalRemark);
      this.Controls.Add(this.txtInternalRemark);
      this.Controls.Add(this.lblOrderNo);
      this.Controls.Add(this.txtOrderNo);
      this.Controls.Add(this.btnSave);
      this.Name = "ViewOrderInputBond";
      this.Size = new System.Drawing.Size(268, 388);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Label lblProductBond;
    private lib.ui.control.UITextBox txtProductBond;
    private System.Windows.Forms.Label lblOrderType;
    private lib.ui.control.UITextBox txtOrderType;
    private System.Windows.Forms.Label lblConditionMatchByClient;
    private lib.ui.control.UITextBox txtConditionMatchByClient;
    private System.Windows.Forms.Label lblTradePriceClient;
    private lib.ui.control.UINumericTextBox txtTradePriceClient;
    private System.Windows.Forms.Label lblPriceClient;
    private lib.ui.control.UINumericTextBox txtPriceClient;
    private System.Windows.Forms.Label lblCalcModeClient;
    /// <summary>
    /// Despite the txt prefix this is a combo box; its Text is saved as calc_mode.
    /// </summary>
    private lib.ui.control.UICombo txtCalcModeClient;
    private System.Windows.Forms.Label lblQty;
    private lib.ui.control.UINumericTextBox txtQty;
    private System.Windows.Forms.Label lblAmountClient;
    private lib.ui.control.UINumericTextBox txtAmountClient;
    private System.Windows.Forms.Label lblCustQtyRef;
    private lib.ui.control.UITextBox txtCustQtyRef;
    private System.Windows.Forms.Label lblDecimalQtyRef;
    /// <summary>
    /// Filled only after a successful save, with the nominal to two decimals.
    /// </summary>
    private lib.ui.control.UITextBox txtDecimalQtyRef;
    private System.Windows.Forms.Label lblClientRemark;
    private lib.ui.control.UITextBox txtClientRemark;
    private System.Windows.Forms.Label lblInternalRemark;
    private lib.ui.control.UITextBox txtInternalRemark;
    private System.Windows.Forms.Label lblOrderNo;
    /// <summary>
    /// Shows the generated id once the insert has run.
    /// </summary>
    private lib.ui.control.UITextBox txtOrderNo;
    private lib.ui.control.UIButton btnSave;

    #endregion //UI
  }
}
