/*
 * A Windows Forms order-entry control, specializing the inherited ViewOrderInput, that is tied to
 * the exchange code its product box receives at construction. The constructor lays out the
 * inherited controls and then sets that code. isExchangeSupported and setValue both compare
 * incoming exchanges against it, and setValue rejects a different one before delegating to the
 * base. resetValue runs the base reset, then fills an empty order type with the user's default for
 * this exchange and commits the row.
 */
namespace obmeno.ui
{
  using System;
  using System.Drawing;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Data;
  using System.Runtime.CompilerServices;

  using Janus.Windows.GridEX;

  using lib.util;
  using lib.exception;

  using obmeno.ui.interfaces;

  using coreLib = lib;

  // ---------------------------------------------------------------------------------------
  /// <summary>
  /// Summary description for ViewOrderInputVELTEVEL.
  /// </summary>
  public class ViewOrderInputVELTEVEL : ViewOrderInput
  {
    /// <summary>
    /// The InitializeComponent shown here never assigns this, so it can stay null, which Dispose
    /// checks for.
    /// </summary>
    private System.ComponentModel.IContainer components;

    // -------------------------------------------------------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ViewOrderInputVELTEVEL()
    {
      InitializeComponent();
      // Set after InitializeComponent so the layout code cannot overwrite it; the exchange checks
      // below compare against this value.
      this.txtProduct.exchangeCode = "VELTEVEL";
    }  

    // -------------------------------------------------------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool isExchangeSupported(string a_exchange)
    {
      // Exact, case-sensitive string equality: "VELTEVEL" matches, "veltevel" does not.
      return a_exchange == this.txtProduct.exchangeCode;
    }

    // -------------------------------------------------------------------------------------
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose( bool disposing ){
      if( disposing ){
        if (components != null) { 
          components.Dispose();
        }
      }
      // Called whatever the disposing flag is, so the inherited control always gets its own
      // cleanup.
      base.Dispose( disposing );
    }

    // Component Designer generated code
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL));
      Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
      this.SuspendLayout();
      // 
      // lblPrice
      // 
      this.lblPrice.Location = new System.Drawing.Point(152, 52);
      this.lblPrice.Size = new System.Drawing.Size(30, 23);
      // 
      // lblQty
      // 
      this.lblQty.Location = new System.Drawing.Point(284, 50);
      // 
      // btnSave
      // 
      this.btnSave.Location = new System.Drawing.Point(473, 52);
      this.btnSave.Size = new System.Drawing.Size(72, 23);
      // 
      // txtBS
      // 
      this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
      this.txtBS.DesignTimeLayout = gridEXLayout1;
      this.txtBS.Location = new System.Drawing.Point(56, 4);
      // 
      // lblCacc
      // 
      this.lblCacc.Location = new System.Drawing.Point(156, 4);
      // 
      // txtCacc
      // 
      this.txtCacc.Location = new System.Drawing.Point(216, 4);
      // 
      // txtProduct
      // 
      this.txtProduct.Location = new System.Drawing.Point(56, 28);
      this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
      // 
      // txtPrice
      // 
      this.txtPrice.enableNegativeNumber = false;
      this.txtPrice.Location = new System.Drawing.Point(184, 52);
      this.txtPrice.Size = new System.Drawing.Size(50, 22);
      // 
      // txtQty
      // 
      this.txtQty.Location = new System.Drawing.Point(317, 52);
      // 
      // lblCaccName
      // 
      this.lblCaccName.Location = new System.Drawing.Point(320, 4);
      this.lblCaccName.Size = new System.Drawing.Size(201, 23);
      // 
      // txtOrderType
      // 
      this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
      this.txtOrderType.DesignTimeLayout = gridEXLayout2;
      this.txtOrderType.Location = new System.Drawing.Point(56, 52);
      this.txtOrderType.Size = new System.Drawing.Size(96, 22);
      // 
      // btnAdvSetting
      // 
      this.btnAdvSetting.Location = new System.Drawing.Point(521, 28);
      this.btnAdvSetting.Click += new System.EventHandler(this.btnAdvSetting_Click);
      // 
      // btnShortcut
      // 
      this.btnShortcut.Location = new System.Drawing.Point(497, 28);
      // 
      // btnClear
      // 
      this.btnClear.Location = new System.Drawing.Point(521, 4);
      // 
      // picNotice
      // 
      this.picNotice.Location = new System.Drawing.Point(304, 8);
      // 
      // lblAdvSetting
      // 
      this.lblAdvSetting.Location = new System.Drawing.Point(372, 19);
      this.lblAdvSetting.Size = new System.Drawing.Size(122, 33);
      this.lblAdvSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblAmt
      // 
      this.lblAmt.Location = new System.Drawing.Point(395, 49);
      // 
      // btnPriceMinus1
      // 
      this.btnPriceMinus1.Location = new System.Drawing.Point(235, 51);
      this.btnPriceMinus1.Visible = true;
      // 
      // btnPriceAdd1
      // 
      this.btnPriceAdd1.Location = new System.Drawing.Point(258, 51);
      this.btnPriceAdd1.Visible = true;
      // 
      // btnQtyMinus1
      // 
      this.btnQtyMinus1.Location = new System.Drawing.Point(547, 3);
      // 
      // btnQtyAdd1
      // 
      this.btnQtyAdd1.Location = new System.Drawing.Point(547, 4);
      // 
      // lblRef1
      // 
      this.lblRef1.Location = new System.Drawing.Point(545, 5);
      // 
      // cbLockRef1
      // 
      this.cbLockRef1.Location = new System.Drawing.Point(556, 10);
      // 
      // txtRef1
      // 
      this.txtRef1.Location = new System.Drawing.Point(547, 3);
      // 
      // lblRef
      // 
      this.lblRef.Location = new System.Drawing.Point(545, 5);
      // 
      // txtRef
      // 
      this.txtRef.Location = new System.Drawing.Point(547, 4);
      // 
      // cbLockRef
      // 
      this.cbLockRef.Location = new System.Drawing.Point(548, 6);
      // 
      // btnMaxQty
      // 
      this.btnMaxQty.Location = new System.Drawing.Point(547, 5);
      // 
      // cbLockBS
      // 
      this.cbLockBS.Location = new System.Drawing.Point(556, 9);
      // 
      // cbLockQty
      // 
      this.cbLockQty.Location = new System.Drawing.Point(548, 7);
      // 
      // cbLockPrice
      // 
      this.cbLockPrice.Location = new System.Drawing.Point(556, 9);
      // 
      // cbLockProduct
      // 
      this.cbLockProduct.Location = new System.Drawing.Point(556, 9);
      // 
      // cbLockCacc
      // 
      this.cbLockCacc.Location = new System.Drawing.Point(556, 7);
      // 
      // cbLockType
      // 
      this.cbLockType.Location = new System.Drawing.Point(548, 13);
      // 
      // btnMaxByAmt
      // 
      this.btnMaxByAmt.Location = new System.Drawing.Point(547, 4);
      // 
      // ViewOrderInputVELTEVEL
      // 
      this.Name = "ViewOrderInputVELTEVEL";
      this.Size = new System.Drawing.Size(576, 89);
      ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    // -----------------------------------------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected string getDefaultOrderType()
    {
      return obmeno.info.MTSClientInfo.getUserExchangeDefaultOrderType(this.txtProduct.exchangeCode);
    }

    // -----------------------------------------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void resetValue()
    {
      base.resetValue();
      // Runs after base.resetValue, so it sees whatever order type the base reset left in the
      // current row.
      DataRow row = this.currentEditingRow(dsOrder.orders);
      // Only an empty order type is replaced, so a value that is already present survives the
      // reset.
      if (Library.isEmpty(row["order_type"]))
      {
        string defOrderType = this.getDefaultOrderType();
        row["order_type"] = defOrderType;
      }
      // Commits the pending row edit so the default order type reaches the bound data.
      this.endCurrentEdit(dsOrder.orders);
    }

    // -----------------------------------------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void debugOut(object a_msg, params Object[] a_param)
    {
      Library.debugOut(this, a_msg, a_param);
    }

    // -------------------------------------------------------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void txtProduct_Validated(object sender, EventArgs e)
    {
    }

    // -------------------------------------------------------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void setValue(string a_bs, string a_exchange, string a_product_code,
      string a_client_acc_code, string a_order_type, decimal a_price, decimal a_qty, string a_condition,
      DataRow a_cacc_order_row, string a_validity, DateTime a_expiry_date)
    {
      // A null or empty exchange skips the check. Worked example: "VELTEVEL" passes, "ABC" throws,
      // and "" passes.
      if ((this.txtProduct.exchangeCode != a_exchange) && (!Library.isEmpty(a_exchange)))
      {
        throw new AppException("Error.InvalidValue", new string[] { "=Exchange" });
      }
      base.setValue(a_bs, a_exchange, a_product_code, a_client_acc_code, a_order_type, a_price, a_qty, a_condition,
        a_cacc_order_row, a_validity, a_expiry_date);
    }

    // -------------------------------------------------------------------------------------
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void btnAdvSetting_Click(object sender, System.EventArgs e)
    {

    }

  }
}
