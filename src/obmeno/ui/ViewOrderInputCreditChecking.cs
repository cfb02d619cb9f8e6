/*
 * Shows a credit-check dialog for a single order. One label gives the order's side, quantity,
 * product, price and total value, and a second gives the amount by which a buy exceeds the
 * account's limits. setOrder drives it: it pulls outstanding orders and limit rows from the
 * trading engine service, then calls setExcessAmount, which relies on setCcy having stored the
 * currency first. The OK button sets the hosting form's DialogResult to OK.
 */
using lib;
using lib.lang;
using lib.print;
using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.ui.router;
using lib.util;
using lib.util.constants;
using lib.util.@event;
using mts.api;
using mts.api.ringo;
using mts.data;
using mts.export;
using obmeno.order;
using obmeno.order.enumeration;
using System;
using static obmeno.ui.ViewOrderInputWithOneCheckOption;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mts.util;
using static obmeno.order.enumeration.ORDER_CHECK_OPTION;

namespace obmeno.ui
{
  public class ViewOrderInputCreditChecking : UIFunctionFormView
  {
    public ViewOrderInputCreditChecking()
    {
      InitializeComponent();
    }

    public ViewOrderInputCreditChecking(int a_X, int a_Y)
    {
      InitializeComponent();
      // The position is only stored here; nothing in this class reads X_Pos or Y_Pos.
      X_Pos = a_X;
      Y_Pos = a_Y;
    }

    /// <summary>
    /// The screen position of the dialog.
    /// </summary>
    public int X_Pos { get; set; }
    public int Y_Pos { get; set; }

    /// <summary>
    /// Starts empty, so labels built before setCcy show no currency code rather than null.
    /// </summary>
    private string m_ccy = "";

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
      this.btnOK = new lib.ui.control.UIButton();
      this.lblOrder = new lib.ui.control.UILabel();
      this.lblExcess = new lib.ui.control.UILabel();
      this.SuspendLayout();
      // 
      // lblOrder
      // 
      this.lblOrder.Location = new System.Drawing.Point(8, 8);
      this.lblOrder.Name = "lblOrder";
      this.lblOrder.Size = new System.Drawing.Size(300, 20);
      // 
      // lblExcess
      // 
      this.lblExcess.Location = new System.Drawing.Point(8, 32);
      this.lblExcess.Name = "lblExcess";
      this.lblExcess.Size = new System.Drawing.Size(300, 20);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(120, 64);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "=Btn.OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // ViewOrderInputCreditChecking
      // 
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.lblOrder);
      this.Controls.Add(this.lblExcess);
      this.Name = "ViewOrderInputCreditChecking";
      this.Size = new System.Drawing.Size(315, 100);
      this.Load += new System.EventHandler(this.ViewOrderInputWithCreditChecking_Load);
      this.ResumeLayout(false);
    }

    private lib.ui.control.UIButton btnOK;
    private lib.ui.control.UILabel lblOrder;
    private lib.ui.control.UILabel lblExcess;

    #endregion

    private void ViewOrderInputWithCreditChecking_Load(object sender, EventArgs e)
    {
    }
    private void debugOut(object a_msg, params Object[] a_param)
    {
      if (obmeno.util.DebugUtil.DebugMode)
      {
        // Prints only when the shared debug mode is on; otherwise the message and parameters are
        // dropped.
        obmeno.util.DebugUtil.print(a_msg, a_param);
      }
    }
    
    /// <summary>
    /// Shows the order and checks a buy against the account's trading limit: the amount of the
    /// order with the account's outstanding buys beyond the limit is the excess amount.
    /// </summary>
    public void setOrder(DSOrders a_order)
    {
      // Only the first row is used; an empty orders table makes this index throw.
      DSOrders.ordersRow l_order = a_order.orders[0];
      // Example: qty 1,000 at price 2.5 gives 2,500.
      decimal l_amount = l_order.qty * Library.toDecimal(l_order["price"]);
      setCcy(Library.toString(l_order["ccy"]));
      lblOrder.Text = l_order.bs_flag + " " + l_order.qty.ToString("#,##0") + " " + l_order.product_code + " @ " + Library.toString(l_order["price"]) + " = " + m_ccy + " " + l_amount.ToString("#,##0.00");
      decimal l_excess = 0;
      if (l_order.bs_flag == BSFlag.Buy)
      {
        ITradingEngine l_engine = (ITradingEngine)lib.service.ObjectRepository.getServerService(obmeno.info.MTSServiceNames.TradingEngine);
        string l_cacc_id = Library.toString(l_order["client_acc_id"]);
        foreach (System.Data.DataRow l_row in l_engine.getCaccOutstandOrders(l_cacc_id).Rows)
        {
          // Other outstanding buys are added, skipping the row with this order's own id so its
          // amount is not counted twice.
          if (BSFlag.Buy.Equals(l_row["bs_flag"]) && !Library.toString(l_row["order_id"]).Equals(Library.toString(l_order["order_id"])))
          {
            // Uses each other buy's remaining outstanding quantity, not its original quantity.
            l_amount += Library.toDecimal(l_row["outstand_qty"]) * Library.toDecimal(l_row["price"]);
          }
        }
        foreach (System.Data.DataRow l_row in l_engine.getCaccOtherInfo(l_cacc_id).Tables["limits"].Rows)
        {
          // Every limit row is subtracted, so several limits add up to one total allowance.
          l_amount -= Library.toDecimal(l_row["limit_amt"]);
        }
        // Example: an order of 2,500 plus other buys of 5,000 against a limit of 6,000 leaves
        // 1,500 excess; at or under the limit the excess is 0. A sell never enters this block and
        // always shows 0.
        l_excess = Math.Max(0, l_amount);
      }
      setExcessAmount(l_excess);
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      if (FindForm() != null)
      {
        // The result is set only when a hosting form exists; a modal host closes once its
        // DialogResult is set.
        FindForm().DialogResult = DialogResult.OK;
      }
    }

    public override void initializeUI()
    {
    }

    #region 继承的方法

    /// <summary>
    /// 显示对话框
    /// </summary>
    /// <param name="a_window"></param>
    /// <returns></returns>
    public override DialogResult ShowDialog(IWin32Window a_window)
    {
      return base.ShowDialog(a_window);
    }

    #endregion

    /// <summary>
    /// 设置货币单位
    /// </summary>
    /// <param name="a_ccy"></param>
    public void setCcy(string a_ccy)
    {
      m_ccy = a_ccy;
    }

    public void setLightColor(Color a_color)
    {
    }
    public void showSubLight()
    {
    }

    public void setExcessAmount(decimal a_amt)
    {
      lblExcess.Text = lib.info.ClientInfo.msg("ViewOrderInputCreditChecking.Excess", m_ccy, a_amt.ToString("#,##0.00"));
      // Red marks any positive excess; zero keeps the normal control text colour.
      lblExcess.ForeColor = a_amt > 0 ? Color.Red : SystemColors.ControlText;
    }

    public void setShortSell(bool a_shortsell, int a_qty)
    {
    }

    public void setPortfolioInfo(bool a_display, String a_bs, decimal[] a_portfolioInfo, String a_linked_product)
    {
    }

    public void setRiskAssessmentDerivativesAlert()
    {
    }
  }
}
