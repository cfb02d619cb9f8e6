/*
 * Builds a small chart-launch panel with exchange and product lookup boxes, an Open button and a
 * right-click menu. InitializeComponent, run from the constructor, creates the controls and wires
 * their events. The only handler with a body is the Ladder Trader menu item, which reads the
 * current exchange and product text and opens a modal ladder trader dialog from them. Settings
 * round-trip as null, and the other hooks do nothing.
 */
using lib.ui;
using lib.ui.control;
using lib.ui.form;
using mts.busLib;
using obmeno.control;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using mts.api;
using lib.lang;
using mts.api.ringo;
using lib.ui.events;
using lib.util.constants;
using obmeno.common;
using lib.util;
using obmeno.order.enumeration;

namespace obmeno.ui
{
  public class ViewNextViewChart : UIFunctionFormView
  {
    public ViewNextViewChart()
      : base()
    {
      // This must run before any handler touches txtExchange or txtProduct, since those fields are
      // only assigned inside InitializeComponent.
      InitializeComponent();
    }

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      this.txtExchange = new obmeno.control.TextBoxExchange();
      this.txtProduct = new obmeno.control.TextBoxProduct();
      this.btnOpen = new System.Windows.Forms.Button();
      this.contextMenu = new System.Windows.Forms.ContextMenuStrip();
      this.menuLadderTrader = new System.Windows.Forms.ToolStripMenuItem();
      this.SuspendLayout();
      // 
      // txtExchange
      // 
      this.txtExchange.Location = new System.Drawing.Point(8, 8);
      this.txtExchange.Name = "txtExchange";
      this.txtExchange.Size = new System.Drawing.Size(90, 21);
      this.txtExchange.LookupValueChanged += new LookupValueChangedEventHandler(this.txtExchange_LookupValueChanged);
      // 
      // txtProduct
      // 
      this.txtProduct.Location = new System.Drawing.Point(104, 8);
      this.txtProduct.Name = "txtProduct";
      this.txtProduct.Size = new System.Drawing.Size(90, 21);
      // 
      // btnOpen
      // 
      this.btnOpen.Location = new System.Drawing.Point(200, 7);
      this.btnOpen.Name = "btnOpen";
      this.btnOpen.Size = new System.Drawing.Size(75, 23);
      this.btnOpen.Text = "Open";
      this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
      // 
      // menuLadderTrader
      // 
      this.menuLadderTrader.Name = "menuLadderTrader";
      this.menuLadderTrader.Text = "Ladder Trader";
      this.menuLadderTrader.Click += new System.EventHandler(this.menuLadderTrader_Click);
      this.contextMenu.Items.Add(this.menuLadderTrader);
      // 
      // ViewNextViewChart
      // 
      this.Controls.Add(this.btnOpen);
      this.Controls.Add(this.txtProduct);
      this.Controls.Add(this.txtExchange);
      this.ContextMenuStrip = this.contextMenu;
      this.Name = "ViewNextViewChart";
      this.Size = new System.Drawing.Size(290, 40);
      this.ResumeLayout(false);
    }

    private obmeno.control.TextBoxExchange txtExchange;
    private obmeno.control.TextBoxProduct txtProduct;
    private System.Windows.Forms.Button btnOpen;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem menuLadderTrader;

    #endregion

    /// <summary>
    /// 初始化页面
    /// </summary>
    public override void initializeUI()
    {
    }

    public override void initializeUIForm()
    {
    }

    private void txtExchange_LookupValueChanged(
      object sender, LookupValueChangedEventArgs e)
    {

    }

    protected void setupExchangeInfo( string a_exchange )
    {

    }
    private void btnOpen_Click(object sender, EventArgs e)
    {
    }
    
    public void setExchangeProduct( string a_exchg, string a_product)
    {
    }

    public void setChartInput(string a_exchg, string a_product)
    {
    }
    
    public class Setting
    {
      public Setting()
      {
      }
    }

    /// <summary>
    /// Returns null, so this view contributes no saved settings; setMiscSettings ignores whatever
    /// it is given.
    /// </summary>
    public override string getMiscSettings()
    {
      return null;
    }

    public override void setMiscSettings(string a_setting)
    {
    }

    private void menuLadderTrader_Click(object sender, EventArgs e)
    {
      // A null or empty product text stops the dialog from opening. The exchange is not checked,
      // so an empty exchange still passes.
      if (string.IsNullOrEmpty(txtProduct.Text))
      {
        MessageBox.Show("No any Product Code selected or input, unable to perform a Ladder Order.", "Warning_Product_Code_Required");
        return;
      }
      ViewOrderLadderTrader ladderTraderForm = new ViewOrderLadderTrader(txtExchange.Text, txtProduct.Text);
      // Shown modally with this view as owner, so the call blocks until the ladder dialog closes.
      ladderTraderForm.ShowDialog(this);
    }
  }
}
