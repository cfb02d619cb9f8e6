/*
 * A variant of the global order input form. It adds a third order price box, an activation price
 * label, two quote buttons and a separator label inside panel4, and moves several inherited
 * controls. It also creates quote labels and an embedded stock quote control. It overrides the
 * client account and product validation handlers, so the base handling for those fields is
 * replaced.
 */
using System;
using lib.ui.appform;
using lib.config.dc.attribute;
using lib;
using lib.common;
using System.Windows.Forms;
using lib.config.dc;
using lib.ui.dialog;
using lib.util;
using obmeno.common.util;
using Janus.Windows.GridEX;
using lib.ui.control;
using obmeno.common.dto;
using lib.ui.constant;
using obmeno.common.constant;
using obmeno.common.form;
using lib.client;
using lib.client.json;
using Newtonsoft.Json;
using obmeno.ui.globalsource_test;

namespace obmeno.ui
{
  public class ViewOrderInputGlobalIXTENIA : ViewOrderInputGlobal
  {
    #region Constructor

    /// <summary>
    /// The base constructor runs first. InitializeComponent then sets properties on inherited
    /// controls such as txtPrice and panel4, so those controls must already exist when it runs.
    /// </summary>
    public ViewOrderInputGlobalIXTENIA()
    {
      InitializeComponent();
    }

    #endregion

    #region aa- starttown
    private void initaaStockQuote()
    {
    }
    private void AASTockQuote_OnPriceQuoteClicked(object sender, System.EventArgs e)
    {
    }
    #endregion

    #region aa- 00
    /// <summary>
    /// Returns true for every argument, so callers treat every order type as an auction order.
    /// </summary>
    private bool isAuctionTypeOrder(string l_order_type)
    {
      // The argument is never read.
      return true;
    }
    #endregion

    #region TextBox's Validated Event

    /// <summary>
    /// Replaces the base class handling when the client account field is validated.
    /// </summary>
    protected override void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
    {
    }

    #region bb

    #region btnQuote_Click
    private void btnQuote_Click(object sender, EventArgs e)
    {
    }
    #endregion

    #region uiLabel9_Click
    private void uiLabel9_Click(object sender, EventArgs e)
    {
    }
    #endregion


    #region UpdateDsOrder
    /// <summary>
    /// Takes the label whose dataset entry is to be updated.
    /// </summary>
    private void UpdateDsOrder(UILabel l_lablel)
    {
    }
    #endregion

    #region txtExchange_ValueChanged
    private void txtExchange_ValueChanged(object sender, EventArgs e)
    {
    }
    #endregion

    #region txtPQ_ValueChanged
    private void txtPQ_ValueChanged(object sender, EventArgs e)
    {
    }
    #endregion

    #region txtProduct_Validated
    /// <summary>
    /// Overrides the base product validation, so base logic runs only if this body calls it.
    /// </summary>
    public override void txtProduct_Validated(object sender, EventArgs e)
    {
    }
    #endregion




    #endregion

    #endregion

    #region Window Form Designer
    /// <summary>
    /// Designer components are released before the base order input form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      // The base form disposes its own inherited controls.
      base.Dispose(disposing);
    }

    /// <summary>
    /// The SetChildIndex calls in this method fix the z-order of panel4's children, and the base
    /// class controls are only repositioned here.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnQuote = new lib.ui.control.UIButton();
      this.uiLabel9 = new lib.ui.control.UILabel();
      this.btnQuote2 = new lib.ui.control.UIButton();
      this.SNAP = new lib.ui.control.UILabel();
      this.txtOrderPrice3 = new lib.ui.control.UITextBox();
      this.lbAAStockQuote = new lib.ui.control.UILabel();
      this.lbFutMonth = new lib.ui.control.UILabel();
      this.lbLotStep = new lib.ui.control.UILabel();
      this.uiLabel22 = new lib.ui.control.UILabel();
      this.AASTockQuote = new obmeno.ui.AAEmbeddedStockQuote();
      this.panelPrice.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panelValidity.SuspendLayout();
      this.SuspendLayout();
      // 
      // uiLabel2
      // 
      this.uiLabel2.Location = new System.Drawing.Point(3, 45);
      this.uiLabel2.Name = "uiLabel2";
      this.uiLabel2.Size = new System.Drawing.Size(55, 26);
      // 
      // cbProductCode
      // 
      this.cbProductCode.Location = new System.Drawing.Point(141, 6);
      this.cbProductCode.Name = "cbProductCode";
      // 
      // uiLabel4
      // 
      this.uiLabel4.Location = new System.Drawing.Point(3, 27);
      this.uiLabel4.Name = "uiLabel4";
      // 
      // txtOrderPrice2
      // 
      this.txtOrderPrice2.AlertColor = System.Drawing.Color.Empty;
      this.txtOrderPrice2.BackColor = System.Drawing.SystemColors.Window;
      this.txtOrderPrice2.BorderColor = System.Drawing.Color.Black;
      this.txtOrderPrice2.DecimalDigits = 2;
      this.txtOrderPrice2.Enabled = false;
      this.txtOrderPrice2.FocusBackColor = System.Drawing.Color.Empty;
      this.txtOrderPrice2.Location = new System.Drawing.Point(226, 45);
      this.txtOrderPrice2.Size = new System.Drawing.Size(69, 21);
      this.txtOrderPrice2.TabStop = false;
      this.txtOrderPrice2.Validated += new System.EventHandler(this.txtOrderPrice2_Validated);
      // 
      // lblOrderPrice
      // 
      this.lblOrderPrice.Location = new System.Drawing.Point(3, 27);
      this.lblOrderPrice.Name = "lblOrderPrice";
      // 
      // txtOrderPrice1
      // 
      this.txtOrderPrice1.AlertColor = System.Drawing.Color.Empty;
      this.txtOrderPrice1.BackColor = System.Drawing.SystemColors.Window;
      this.txtOrderPrice1.BorderColor = System.Drawing.Color.Black;
      this.txtOrderPrice1.DecimalDigits = 2;
      this.txtOrderPrice1.Enabled = false;
      this.txtOrderPrice1.FocusBackColor = System.Drawing.Color.Empty;
      this.txtOrderPrice1.Location = new System.Drawing.Point(141, 45);
      this.txtOrderPrice1.Size = new System.Drawing.Size(69, 21);
      this.txtOrderPrice1.TabStop = false;
      this.txtOrderPrice1.Validated += new System.EventHandler(this.txtOrderPrice1_Validated);
      // 
      // txtPrice
      // 
      this.txtPrice.Location = new System.Drawing.Point(141, 27);
      this.txtPrice.Size = new System.Drawing.Size(69, 21);
      // 
      // uiLabel3
      // 
      this.uiLabel3.Location = new System.Drawing.Point(3, 3);
      this.uiLabel3.Name = "uiLabel3";
      this.uiLabel3.Size = new System.Drawing.Size(55, 26);
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.btnQuote2);
      this.panel4.Controls.Add(this.SNAP);
      this.panel4.Controls.Add(this.btnQuote);
      this.panel4.Controls.Add(this.uiLabel9);
      this.panel4.Controls.Add(this.txtOrderPrice3);
      this.panel4.Size = new System.Drawing.Size(343, 61);
      this.panel4.Controls.SetChildIndex(this.cbOrderBy, 0);
      this.panel4.Controls.SetChildIndex(this.txtOrderPrice2, 0);
      this.panel4.Controls.SetChildIndex(this.txtOrderPrice1, 0);
      this.panel4.Controls.SetChildIndex(this.txtOrderQty, 0);
      this.panel4.Controls.SetChildIndex(this.txtPQ, 0);
      this.panel4.Controls.SetChildIndex(this.uiLabel3, 0);
      this.panel4.Controls.SetChildIndex(this.txtOrderPrice3, 0);
      this.panel4.Controls.SetChildIndex(this.uiLabel9, 0);
      this.panel4.Controls.SetChildIndex(this.btnQuote, 0);
      this.panel4.Controls.SetChildIndex(this.uiLabel1, 0);
      this.panel4.Controls.SetChildIndex(this.cbCallAuction, 0);
      this.panel4.Controls.SetChildIndex(this.uiLabel8, 0);
      this.panel4.Controls.SetChildIndex(this.txtPrice, 0);
      this.panel4.Controls.SetChildIndex(this.uiLabel27, 0);
      this.panel4.Controls.SetChildIndex(this.SNAP, 0);
      this.panel4.Controls.SetChildIndex(this.btnQuote2, 0);
      // 
      // btnQuote
      // 
      this.btnQuote.BackColor = System.Drawing.SystemColors.Window;
      this.btnQuote.BeepOnClick = false;
      this.btnQuote.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
      this.btnQuote.Location = new System.Drawing.Point(294, 2);
      this.btnQuote.Margin = new System.Windows.Forms.Padding(1);
      this.btnQuote.Name = "btnQuote";
      this.btnQuote.Size = new System.Drawing.Size(48, 56);
      this.btnQuote.TabIndex = 46;
      this.btnQuote.Text = "Quo-  te";
      this.btnQuote.Click += new System.EventHandler(this.btnQuote_Click);
      // 
      // uiLabel9
      // 
      this.uiLabel9.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.uiLabel9.AutoScaleSizing = true;
      this.uiLabel9.Location = new System.Drawing.Point(3, 3);
      this.uiLabel9.Name = "uiLabel9";
      this.uiLabel9.Size = new System.Drawing.Size(65, 26);
      this.uiLabel9.TabIndex = 2;
      this.uiLabel9.Text = "Activation Price";
      this.uiLabel9.TextAlignment = System.Drawing.StringAlignment.Near;
      this.uiLabel9.Click += new System.EventHandler(this.uiLabel9_Click);
      // 
      // btnQuote2
      // 
      this.btnQuote2.BackColor = System.Drawing.SystemColors.Window;
      this.btnQuote2.BeepOnClick = false;
      this.btnQuote2.BeepOnClickEnableTimeStamp = new System.DateTime(((long)(0)));
      this.btnQuote2.Location = new System.Drawing.Point(225, 2);
      this.btnQuote2.Margin = new System.Windows.Forms.Padding(1);
      this.btnQuote2.Name = "btnQuote2";
      this.btnQuote2.Size = new System.Drawing.Size(69, 26);
      this.btnQuote2.TabIndex = 47;
      this.btnQuote2.Text = "button2";
      // 
      // SNAP
      // 
      this.SNAP.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.SNAP.AutoScaleSizing = true;
      this.SNAP.Location = new System.Drawing.Point(216, 3);
      this.SNAP.Name = "SNAP";
      this.SNAP.Size = new System.Drawing.Size(6, 24);
      this.SNAP.TabIndex = 5;
      this.SNAP.Text = "~";
      this.SNAP.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // txtOrderPrice3
      // 
      this.txtOrderPrice3.AlertColor = System.Drawing.Color.Empty;
      this.txtOrderPrice3.BackColor = System.Drawing.SystemColors.Window;
      this.txtOrderPrice3.BorderColor = System.Drawing.Color.Black;
      this.txtOrderPrice3.DecimalDigits = 2;
      this.txtOrderPrice3.FocusBackColor = System.Drawing.Color.Empty;
      this.txtOrderPrice3.Location = new System.Drawing.Point(141, 2);
      this.txtOrderPrice3.Size = new System.Drawing.Size(69, 21);
      this.txtOrderPrice3.Validated += new System.EventHandler(this.txtOrderPrice3_Validated);
      // 
      // lbAAStockQuote
      // 
      this.lbAAStockQuote.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.lbAAStockQuote.AutoScaleSizing = true;
      this.lbAAStockQuote.Location = new System.Drawing.Point(3, 90);
      this.lbAAStockQuote.Name = "lbAAStockQuote";
      this.lbAAStockQuote.Size = new System.Drawing.Size(58, 24);
      this.lbAAStockQuote.TabIndex = 2;
      this.lbAAStockQuote.Text = "HK Quote";
      this.lbAAStockQuote.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // lbFutMonth
      // 
      this.lbFutMonth.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.lbFutMonth.AutoScaleSizing = true;
      this.lbFutMonth.Location = new System.Drawing.Point(171, 3);
      this.lbFutMonth.Name = "lbFutMonth";
      this.lbFutMonth.Size = new System.Drawing.Size(59, 26);
      this.lbFutMonth.TabIndex = 2;
      this.lbFutMonth.Text = "No. of lots";
      this.lbFutMonth.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // lbLotStep
      // 
      this.lbLotStep.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.lbLotStep.AutoScaleSizing = true;
      this.lbLotStep.Location = new System.Drawing.Point(305, 4);
      this.lbLotStep.Name = "lbLotStep";
      this.lbLotStep.Size = new System.Drawing.Size(37, 25);
      this.lbLotStep.TabIndex = 2;
      this.lbLotStep.Text = "Step: N/A";
      this.lbLotStep.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // txtPQ
      // 
      this.txtPQ.Location = new System.Drawing.Point(304, 25);
      // 
      // uiLabel22
      // 
      this.uiLabel22.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.uiLabel22.AutoScaleSizing = true;
      this.uiLabel22.Location = new System.Drawing.Point(3, 3);
      this.uiLabel22.Name = "uiLabel22";
      this.uiLabel22.Size = new System.Drawing.Size(59, 26);
      this.uiLabel22.TabIndex = 2;
      this.uiLabel22.Text = "HK Quote";
      this.uiLabel22.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // AASTockQuote
      // 
      this.AASTockQuote.BackColor = System.Drawing.SystemColors.Window;
      this.AASTockQuote.Location = new System.Drawing.Point(116, 89);
      this.AASTockQuote.Margin = new System.Windows.Forms.Padding(4);
      this.AASTockQuote.Name = "AASTockQuote";
      this.AASTockQuote.ProductCode = null;
      this.AASTockQuote.ProductDescriptionZH = null;
      this.AASTockQuote.Size = new System.Drawing.Size(228, 38);
      this.AASTockQuote.TabIndex = 45;
      // 
      // ViewOrderInputGlobalIXTENIA
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(352, 712);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "ViewOrderInputGlobalIXTENIA";
      this.panelPrice.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panelValidity.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// At 48 x 56, this button covers both rows of panel4 at its right edge. Its Click event is
    /// wired to btnQuote_Click.
    /// </summary>
    private lib.ui.control.UIButton btnQuote;
    private lib.ui.control.UILabel uiLabel9;
    /// <summary>
    /// No Click handler is wired to this button in this class.
    /// </summary>
    private lib.ui.control.UIButton btnQuote2;
    /// <summary>
    /// A 6 px wide "~" label at x 216, between txtOrderPrice3 at x 141 and btnQuote2 at x 225.
    /// </summary>
    private lib.ui.control.UILabel SNAP;
    /// <summary>
    /// Shows two decimal places and stays enabled. txtOrderPrice1 and txtOrderPrice2 are set here
    /// to disabled and are skipped by Tab.
    /// </summary>
    private lib.ui.control.UITextBox txtOrderPrice3;
    private UILabel lbAAStockQuote;
    private UILabel lbFutMonth;
    /// <summary>
    /// Starts with the text "Step: N/A" at x 305.
    /// </summary>
    private UILabel lbLotStep;
    private UILabel uiLabel22;
    /// <summary>
    /// Starts with ProductCode and ProductDescriptionZH set to null.
    /// </summary>
    private AAEmbeddedStockQuote AASTockQuote;
  }
}
