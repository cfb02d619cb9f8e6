/*
 * Stop-limit order input panel with list boxes for stop price, tolerance and quantity. setValue
 * must run first: it looks up the product row and loads the product's spread configuration. It
 * then refills the quantity and price lists through QtyType and PriceType, and shows the tolerance
 * list only when PriceType.isPrice accepts the stop trigger price. getStopPrice turns the selected
 * price entry back into a decimal using the same side flag and product row.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using obmeno.control;
using obmeno.common;
using obmeno.common.code;
using obmeno.common.rule;
using obmeno.common.data;

using lib.util;
using lib.ui;
using lib.ui.control;
using lib.data;
using lib.data.query;
using lib.client;
using lib.common;
using lib.common.message;
using lib.common.rule;
using lib.common.report;

namespace obmeno.ui.sp
{
  /// <summary>
  /// Summary description for ViewSPOrderInputClickTrade2StopLimit.
  /// </summary>
  public class ViewSPOrderInputClickTrade2StopLimit : UIView
  {
    public int priceStepDeviation;
    /// <summary>
    /// Upper limit passed to QtyType.setQuantityListBox; callers set it before setValue.
    /// </summary>
    public int qtyMax;
    public int tolerancePointMax;
    int priceListTopIndex;
    int centerIndex;

    /// <summary>
    /// Side flag saved by setValue and reused by getStopPrice.
    /// </summary>
    string bs_flag;
    
    DataRow productRow;

    /// <summary>
    /// Loaded per product in setValue; its spread rate feeds the PriceType.isPrice check.
    /// </summary>
    ClientPriceSpreadChecker priceSpreadChecker = new ClientPriceSpreadChecker();

    private System.ComponentModel.IContainer components = null;
    private UISplitContainer uiSplitContainer1;
    private UIButton btnCancel;
    private UIButton btnSend;
    public UIListBox listPrice;
    public UIListBox listTolerancePoint;
    public UIListBox listQty;
    private UILabel labelPrice;
    private UILabel lblQty;
    private UILabel lblTolerancePoint;

    #region Constructor
    public ViewSPOrderInputClickTrade2StopLimit()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }
    #endregion
    #region Override UI Methods
    private void ViewSPOrderInputClickTrade2StopLimit_Load(object sender, System.EventArgs e)
    {
      // The Load event makes all six lists and labels visible, including the tolerance pair. If
      // setValue hid that pair before the first load, it becomes visible again here.
      listTolerancePoint.Visible = true;
      lblTolerancePoint.Visible = true;
      lblQty.Visible = true;
      listQty.Visible = true;
      listPrice.Visible = true;
      labelPrice.Visible = true;
    }
    #endregion
    #region Public Methods
    public void setValue(decimal a_stop_trigger_price, string a_bs_flag,
      string a_product_id, decimal a_qty)
    {
      bs_flag = a_bs_flag;
      productRow = R.line(DataSetProduct.TABLE_PRODUCT, a_product_id);
      // The direct cast requires a string product type; a DBNull value throws
      // InvalidCastException.
      string m_product_type = (string)productRow[DataColumn.ProductType];

      // Config is loaded before the price check below, which reads get_price_spread_rate from it.
      priceSpreadChecker.retrieveConfig(productRow);

      // All three lists are cleared, so a second setValue call does not append to earlier entries.
      listPrice.Clear();
      listTolerancePoint.Clear();
      listQty.Clear();

      QtyType.setQuantityListBox(bs_flag, m_product_type, a_qty, qtyMax, listQty);

      centerIndex = 0;

      PriceType.setPriceListbox(bs_flag, productRow, listPrice);
      
      // The tolerance list and its label are shown only when isPrice accepts the trigger price for
      // this side, product, spread rate and price list.
      if (PriceType.isPrice(bs_flag, a_stop_trigger_price, productRow, priceSpreadChecker.get_price_spread_rate,listPrice))
      {
        listTolerancePoint.Visible = true;
        lblTolerancePoint.Visible = true;
      }
      else
      {
        listTolerancePoint.Visible = false;
        lblTolerancePoint.Visible = false;
      }

    }
    #endregion
    #region private methods
    #region event dispatcher

    private void btnSend_Click(object sender, System.EventArgs e)
    {
      return;
    }
    #endregion
    private decimal getStopPrice()
    {
      // Relies on bs_flag and productRow from setValue; calling it before setValue passes null for
      // both.
      return PriceType.getPrice(bs_flag, productRow, listPrice.SelectedValue);
    }
    
    #endregion

    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Designer components are released only on an explicit Dispose; the base class is disposed
      // on both paths.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.uiSplitContainer1 = new lib.ui.control.UISplitContainer();
      this.labelPrice = new lib.ui.control.UILabel();
      this.listPrice = new lib.ui.control.UIListBox();
      this.lblTolerancePoint = new lib.ui.control.UILabel();
      this.listTolerancePoint = new lib.ui.control.UIListBox();
      this.lblQty = new lib.ui.control.UILabel();
      this.listQty = new lib.ui.control.UIListBox();
      this.btnSend = new lib.ui.control.UIButton();
      this.btnCancel = new lib.ui.control.UIButton();
      this.uiSplitContainer1.Panel1.SuspendLayout();
      this.uiSplitContainer1.Panel2.SuspendLayout();
      this.uiSplitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // uiSplitContainer1
      // 
      this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiSplitContainer1.Location = new System.Drawing.Point(0, 0);
      this.uiSplitContainer1.Name = "uiSplitContainer1";
      this.uiSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.uiSplitContainer1.Panel1.Controls.Add(this.labelPrice);
      this.uiSplitContainer1.Panel1.Controls.Add(this.listPrice);
      this.uiSplitContainer1.Panel1.Controls.Add(this.lblTolerancePoint);
      this.uiSplitContainer1.Panel1.Controls.Add(this.listTolerancePoint);
      this.uiSplitContainer1.Panel1.Controls.Add(this.lblQty);
      this.uiSplitContainer1.Panel1.Controls.Add(this.listQty);
      this.uiSplitContainer1.Panel2.Controls.Add(this.btnSend);
      this.uiSplitContainer1.Panel2.Controls.Add(this.btnCancel);
      this.uiSplitContainer1.Size = new System.Drawing.Size(330, 260);
      this.uiSplitContainer1.SplitterDistance = 220;
      this.uiSplitContainer1.TabIndex = 0;
      // 
      // labelPrice
      // 
      this.labelPrice.Location = new System.Drawing.Point(3, 3);
      this.labelPrice.Name = "labelPrice";
      this.labelPrice.Size = new System.Drawing.Size(100, 18);
      this.labelPrice.TabIndex = 0;
      this.labelPrice.Text = "Stop Price";
      // 
      // listPrice
      // 
      this.listPrice.Location = new System.Drawing.Point(3, 24);
      this.listPrice.Name = "listPrice";
      this.listPrice.Size = new System.Drawing.Size(100, 190);
      this.listPrice.TabIndex = 1;
      // 
      // lblTolerancePoint
      // 
      this.lblTolerancePoint.Location = new System.Drawing.Point(112, 3);
      this.lblTolerancePoint.Name = "lblTolerancePoint";
      this.lblTolerancePoint.Size = new System.Drawing.Size(100, 18);
      this.lblTolerancePoint.TabIndex = 2;
      this.lblTolerancePoint.Text = "Tolerance";
      // 
      // listTolerancePoint
      // 
      this.listTolerancePoint.Location = new System.Drawing.Point(112, 24);
      this.listTolerancePoint.Name = "listTolerancePoint";
      this.listTolerancePoint.Size = new System.Drawing.Size(100, 190);
      this.listTolerancePoint.TabIndex = 3;
      // 
      // lblQty
      // 
      this.lblQty.Location = new System.Drawing.Point(221, 3);
      this.lblQty.Name = "lblQty";
      this.lblQty.Size = new System.Drawing.Size(100, 18);
      this.lblQty.TabIndex = 4;
      this.lblQty.Text = "Quantity";
      // 
      // listQty
      // 
      this.listQty.Location = new System.Drawing.Point(221, 24);
      this.listQty.Name = "listQty";
      this.listQty.Size = new System.Drawing.Size(100, 190);
      this.listQty.TabIndex = 5;
      // 
      // btnSend
      // 
      this.btnSend.Location = new System.Drawing.Point(140, 6);
      this.btnSend.Name = "btnSend";
      this.btnSend.Size = new System.Drawing.Size(85, 25);
      this.btnSend.TabIndex = 6;
      this.btnSend.Text = "Send";
      this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(236, 6);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(85, 25);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "Cancel";
      // 
      // ViewSPOrderInputClickTrade2StopLimit
      // 
      this.Controls.Add(this.uiSplitContainer1);
      this.Name = "ViewSPOrderInputClickTrade2StopLimit";
      this.Size = new System.Drawing.Size(330, 260);
      this.Load += new System.EventHandler(this.ViewSPOrderInputClickTrade2StopLimit_Load);
      this.uiSplitContainer1.Panel1.ResumeLayout(false);
      this.uiSplitContainer1.Panel2.ResumeLayout(false);
      this.uiSplitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
