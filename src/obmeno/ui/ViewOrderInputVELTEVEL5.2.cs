/*
 * An order-entry panel that extends the base order input with Buy and Sell buttons, an AO check
 * box and an embedded condition panel. Clicking Buy or Sell, or pressing its shortcut key, sets
 * the side and sends the order. Just before sending, a checked AO box overrides the order type.
 * Before a save, pending edits are committed to the current order row, the condition panel writes
 * its values into that row, and the row is committed again. A validated product passes its ps_code
 * on to the condition panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using lib.ui.control;
using obmeno.info;
using obmeno.order;
using mts.util;
using lib.ui;
using lib.util;
using lib.info;
using lib.common;

namespace obmeno.ui
{
  public class ViewOrderInputVELTEVEL5 : ViewOrderInputVELTEVEL
  {
    private lib.ui.control.UIButton btnBuy;
    private lib.ui.control.UIButton btnSell;
    private lib.ui.control.UICheckBox cbAO;
    private System.ComponentModel.Container components = null;
    private obmeno.ui.ViewOrderInputCondition viewOrderInputCondition;
    
    
    public ViewOrderInputVELTEVEL5()
    {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    private void InitializeComponent()
    {
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL5));
            this.btnBuy = new lib.ui.control.UIButton();
            this.btnSell = new lib.ui.control.UIButton();
            this.cbAO = new lib.ui.control.UICheckBox();
            this.viewOrderInputCondition = new obmeno.ui.ViewOrderInputCondition();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(4, 117);
            this.lblPrice.Size = new System.Drawing.Size(44, 25);
            // 
            // lblQty
            // 
            this.lblQty.Location = new System.Drawing.Point(4, 143);
            this.lblQty.Size = new System.Drawing.Size(44, 25);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(184, 30);
            this.btnSave.Size = new System.Drawing.Size(16, 26);
            this.btnSave.Visible = false;
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout1;
            this.txtBS.Location = new System.Drawing.Point(192, 61);
            this.txtBS.Size = new System.Drawing.Size(8, 20);
            this.txtBS.Visible = false;
            // 
            // lblCacc
            // 
            this.lblCacc.Location = new System.Drawing.Point(4, 4);
            // 
            // txtCacc
            // 
            this.txtCacc.Location = new System.Drawing.Point(68, 4);
            this.txtCacc.Size = new System.Drawing.Size(96, 20);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(4, 61);
            this.lblProduct.Size = new System.Drawing.Size(60, 25);
            // 
            // txtProduct
            // 
            this.txtProduct.Location = new System.Drawing.Point(68, 61);
            this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(180, 61);
            this.lblBS.Size = new System.Drawing.Size(8, 25);
            this.lblBS.Visible = false;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(52, 117);
            this.txtPrice.Size = new System.Drawing.Size(80, 20);
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(52, 143);
            this.txtQty.Size = new System.Drawing.Size(80, 20);
            // 
            // lblCaccName
            // 
            this.lblCaccName.Location = new System.Drawing.Point(4, 30);
            this.lblCaccName.Size = new System.Drawing.Size(180, 30);
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(4, 87);
            this.lblProductName.Size = new System.Drawing.Size(180, 30);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout2;
            this.txtOrderType.Location = new System.Drawing.Point(188, 91);
            this.txtOrderType.Size = new System.Drawing.Size(16, 20);
            this.txtOrderType.Visible = false;
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(176, 208);
            this.btnAdvSetting.Visible = false;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(176, 4);
            this.lblType.Size = new System.Drawing.Size(16, 25);
            this.lblType.Visible = false;
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(176, 169);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(176, 234);
            // 
            // picNotice
            // 
            this.picNotice.Location = new System.Drawing.Point(184, 9);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(4, 274);
            this.lblAdvSetting.Size = new System.Drawing.Size(196, 25);
            // 
            // lblAmt
            // 
            this.lblAmt.Location = new System.Drawing.Point(3, 196);
            this.lblAmt.Size = new System.Drawing.Size(128, 25);
            // 
            // btnPriceMinus1
            // 
            this.btnPriceMinus1.Location = new System.Drawing.Point(152, 117);
            this.btnPriceMinus1.TabIndex = 25;
            // 
            // btnPriceAdd1
            // 
            this.btnPriceAdd1.Location = new System.Drawing.Point(176, 117);
            this.btnPriceAdd1.TabIndex = 24;
            // 
            // btnQtyMinus1
            // 
            this.btnQtyMinus1.Location = new System.Drawing.Point(152, 143);
            this.btnQtyMinus1.TabIndex = 23;
            this.btnQtyMinus1.Visible = true;
            // 
            // btnQtyAdd1
            // 
            this.btnQtyAdd1.Location = new System.Drawing.Point(176, 143);
            this.btnQtyAdd1.TabIndex = 26;
            this.btnQtyAdd1.Visible = true;
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(208, 262);
            this.lblRef1.Size = new System.Drawing.Size(79, 25);
            this.lblRef1.Visible = true;
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Checked = true;
            this.cbLockRef1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLockRef1.Location = new System.Drawing.Point(408, 264);
            this.cbLockRef1.TabIndex = 60;
            this.cbLockRef1.Visible = true;
            // 
            // txtRef1
            // 
            this.txtRef1.bindingDataSource = this.dsOrder.orders;
            this.txtRef1.Enabled = false;
            this.txtRef1.Location = new System.Drawing.Point(293, 264);
            this.txtRef1.Size = new System.Drawing.Size(111, 20);
            this.txtRef1.TabIndex = 58;
            this.txtRef1.Visible = true;
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(206, 236);
            this.lblRef.Size = new System.Drawing.Size(81, 25);
            this.lblRef.Visible = true;
            // 
            // txtRef
            // 
            this.txtRef.bindingDataSource = this.dsOrder.orders;
            this.txtRef.Enabled = false;
            this.txtRef.Location = new System.Drawing.Point(293, 238);
            this.txtRef.Size = new System.Drawing.Size(111, 20);
            this.txtRef.TabIndex = 50;
            this.txtRef.Visible = true;
            // 
            // cbLockRef
            // 
            this.cbLockRef.Checked = true;
            this.cbLockRef.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLockRef.Location = new System.Drawing.Point(408, 238);
            this.cbLockRef.TabIndex = 54;
            this.cbLockRef.Visible = true;
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(72, 171);
            this.btnMaxQty.Size = new System.Drawing.Size(60, 25);
            this.btnMaxQty.TabIndex = 56;
            this.btnMaxQty.Visible = true;
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(157, 195);
            // 
            // cbLockQty
            // 
            this.cbLockQty.Location = new System.Drawing.Point(136, 143);
            this.cbLockQty.TabIndex = 45;
            this.cbLockQty.Visible = true;
            // 
            // cbLockPrice
            // 
            this.cbLockPrice.Location = new System.Drawing.Point(136, 117);
            this.cbLockPrice.TabIndex = 44;
            this.cbLockPrice.Visible = true;
            // 
            // cbLockProduct
            // 
            this.cbLockProduct.Location = new System.Drawing.Point(168, 61);
            this.cbLockProduct.TabIndex = 43;
            this.cbLockProduct.Visible = true;
            // 
            // cbLockCacc
            // 
            this.cbLockCacc.Location = new System.Drawing.Point(168, 4);
            this.cbLockCacc.TabIndex = 42;
            this.cbLockCacc.Visible = true;
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(149, 199);
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Location = new System.Drawing.Point(8, 171);
            this.btnMaxByAmt.Size = new System.Drawing.Size(60, 25);
            this.btnMaxByAmt.TabIndex = 124;
            this.btnMaxByAmt.Visible = true;
            // 
            // btnBuy
            // 
            this.btnBuy.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnBuy.ForeColor = System.Drawing.Color.White;
            this.btnBuy.imageSize = new System.Drawing.Size(24, 24);
            this.btnBuy.Location = new System.Drawing.Point(4, 221);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(82, 50);
            this.btnBuy.TabIndex = 28;
            this.btnBuy.TabStop = false;
            this.btnBuy.Text = "=Lookup.B/S.B";
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Font = new System.Drawing.Font("PMingLiU", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnSell.ForeColor = System.Drawing.Color.White;
            this.btnSell.imageSize = new System.Drawing.Size(24, 24);
            this.btnSell.Location = new System.Drawing.Point(92, 221);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(82, 50);
            this.btnSell.TabIndex = 30;
            this.btnSell.TabStop = false;
            this.btnSell.Text = "=Lookup.B/S.S";
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // cbAO
            // 
            this.cbAO.dataType = lib.info.DataType.DataString;
            this.cbAO.Location = new System.Drawing.Point(136, 169);
            this.cbAO.Name = "cbAO";
            this.cbAO.Size = new System.Drawing.Size(41, 17);
            this.cbAO.TabIndex = 46;
            this.cbAO.TabStop = false;
            this.cbAO.Text = "AO";
            this.cbAO.CheckedChanged += new System.EventHandler(this.cbAO_CheckedChanged);
            // 
            // viewOrderInputCondition
            // 
            this.viewOrderInputCondition.Location = new System.Drawing.Point(206, 4);
            this.viewOrderInputCondition.Name = "viewOrderInputCondition";
            this.viewOrderInputCondition.Size = new System.Drawing.Size(224, 230);
            this.viewOrderInputCondition.TabIndex = 123;
            this.viewOrderInputCondition.TabStop = false;
            this.viewOrderInputCondition.Tag = "";
            this.viewOrderInputCondition.ConditionChanged += new System.EventHandler(this.viewOrderInputCondition_ConditionChanged);
            // 
            // ViewOrderInputVELTEVEL5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.viewOrderInputCondition);
            this.Controls.Add(this.cbAO);
            this.Controls.Add(this.btnSell);
            this.Controls.Add(this.btnBuy);
            this.Name = "ViewOrderInputVELTEVEL5";
            this.Size = new System.Drawing.Size(440, 302);
            this.FormKeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewOrderInputVELTEVEL5_FormKeyDown);
            this.SaveBefore += new System.ComponentModel.CancelEventHandler(this.ViewOrderInputVELTEVEL5_SaveBefore);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.btnBuy, 0);
            this.Controls.SetChildIndex(this.btnSell, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.cbAO, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.viewOrderInputCondition, 0);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion

    public override void initializeUI()
    {
      base.initializeUI();
      btnBuy.BackColor = MTSInfo.getBSFlagColor(BSFlag.Buy);
      btnSell.BackColor = MTSInfo.getBSFlagColor(BSFlag.Sell);
      // The shortcut key is appended to each caption, so the key shown on the button matches the
      // one the key handler checks.
      btnBuy.Text = ClientInfo.msg("Lookup.B/S.B") + "(" + shortcutKeys.Buy + ")";
      btnSell.Text = ClientInfo.msg("Lookup.B/S.S") + "(" + shortcutKeys.Sell + ")";
    }

    public override void setControlBackColor(System.Drawing.Color a_color)
    {
      base.setControlBackColor(a_color);
      // Passing false leaves the condition panel's own colour alone, while nested containers and
      // tab pages inside it are reset to the system colour.
      resetControlBackColor(viewOrderInputCondition, System.Drawing.SystemColors.Control, false);
    }

    //set control back color
    private void resetControlBackColor(Control a_control, Color a_color, bool a_reset)
    {
      if (a_control == null)
      {
        return;
      }

      if (a_reset)
      {
        a_control.BackColor = a_color;
      }

      foreach (Control control in a_control.Controls)
      {
        if (control == null)
        {
          continue;
        }

        // TabControl is not a ContainerControl, so its pages are walked separately; plain child
        // controls keep their colour.
        if (control is ContainerControl)
        {
          resetControlBackColor(control, a_color, true);
        }
        else if (control is TabControl)
        {
          TabControl technical_content = (TabControl)control;
          foreach (TabPage tp in technical_content.TabPages)
          {
            resetControlBackColor(tp, a_color, true);
          }
        }
      }
    }

    protected override void resetValue()
    {
      base.resetValue();
      currentEditingRow(dsOrder.orders);
      endCurrentEdit(dsOrder.orders);
    }

    protected override void setBSColor(string l_bs)
    {
      base.setBSColor(l_bs);

      forceComponentBGColor(viewOrderInputCondition, l_bs);
    }

    private void btnBuy_Click(object sender, System.EventArgs e)
    {
      // The side is set before sendOrder, so the order goes out as a buy.
      setBSBlag(BSFlag.Buy);
      sendOrder();
    }

    private void btnSell_Click(object sender, System.EventArgs e)
    {
      setBSBlag(BSFlag.Sell);
      sendOrder();
    }

    public override void resetScreen()
    {
      base.resetScreen();
      setBSColor(null);
      viewOrderInputCondition.resetValue();

      lib.util.ClientLib.setFocus(this, txtCacc);
    }

    private void ViewOrderInputVELTEVEL5_FormKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (!e.Handled)
      {
        // Already-handled keys are ignored. PerformClick runs the same click handler as the mouse,
        // so keyboard and mouse send orders the same way.
        if (e.KeyData == shortcutKeys.Buy)
        {
          e.Handled = true;
          btnBuy.PerformClick();
          return;
        }
        else if (e.KeyData == shortcutKeys.Sell)
        {
          e.Handled = true;
          btnSell.PerformClick();
          return;
        }
      }
    }

    private void debugOut(object a_msg, params object[] a_param)
    {
      Library.debugOut(this, a_msg, a_param);
    }

    private void txtProduct_Validated(object sender, System.EventArgs e)
    {
      DataRow product_row = txtProduct.findProductInfo();

      // A product that is not found gives null, and the condition panel then keeps its previous ps
      // code.
      if (product_row != null)
      {
        debugOut("set ps code = " + product_row["ps_code"].ToString());
        viewOrderInputCondition.setPSCode(product_row["ps_code"].ToString());
      }
    }

    protected override void sendOrderBefore(OrderInputInfo a_info)
    {
      base.sendOrderBefore(a_info);

      // This runs after the base hook, so AO replaces any order type the base set.
      if (cbAO.Checked)
      {
        a_info.order_type = "A";
      }
    }

    private void viewOrderInputCondition_ConditionChanged(object sender, System.EventArgs e)
    {
    }

    private void ViewOrderInputVELTEVEL5_SaveBefore(object sender, System.ComponentModel.CancelEventArgs args)
    {
      // The first commit moves pending control values into the row before the condition panel
      // writes to it. The second commit keeps those writes.
      base.endCurrentEdit(dsOrder.orders);

      DataRow curr_row = currentEditingRow(dsOrder.orders);

      viewOrderInputCondition.saveValues(curr_row);

      base.endCurrentEdit(dsOrder.orders);
    }

    private void cbAO_CheckedChanged(object sender, System.EventArgs e)
    {
      // Price is editable only when neither AO nor the price lock is checked; checking AO disables
      // it.
      txtPrice.Enabled = !cbAO.Checked && !cbLockPrice.Checked;
    }
  }
}
