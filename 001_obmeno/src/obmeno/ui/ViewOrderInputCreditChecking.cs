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
  /// <summary>
  /// Credit-check confirmation dialog, shown before an order is sent. The second constructor takes
  /// a screen position for the dialog.
  /// </summary>
  public class ViewOrderInputCreditChecking : UIFunctionFormView
  {
    public ViewOrderInputCreditChecking()
    {
      InitializeComponent();
    }

    public ViewOrderInputCreditChecking(int a_X, int a_Y)
    {
      InitializeComponent();
    }

    /// <summary>
    /// X_Pos and Y_Pos currently read 0 and ignore anything assigned to them.
    /// </summary>
    public int X_Pos
    {
      get { return 0; }
      set { }
    }
    public int Y_Pos
    {
      get { return 0; }
      set { }
    }

    /// <summary> 
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose(bool disposing)
    {
    }

    #region Component Designer generated code

    /// <summary> 
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      this.btnOK = new lib.ui.control.UIButton();
      this.SuspendLayout();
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
      this.Name = "ViewOrderInputCreditChecking";
      this.Size = new System.Drawing.Size(315, 100);
      this.Load += new System.EventHandler(this.ViewOrderInputWithCreditChecking_Load);
      this.ResumeLayout(false);
    }

    private lib.ui.control.UIButton btnOK;

    #endregion

    private void ViewOrderInputWithCreditChecking_Load(object sender, EventArgs e)
    {
    }
    private void debugOut(object a_msg, params Object[] a_param)
    {
      // Debug output is written only when DebugUtil.DebugMode is on. Otherwise the call does
      // nothing.
      if (obmeno.util.DebugUtil.DebugMode)
      {
        obmeno.util.DebugUtil.print(a_msg, a_param);
      }
    }
    
    public void setOrder(DSOrders a_order)
    {
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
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
      // The override only delegates, so modal behaviour is the same as the base form.
      return base.ShowDialog(a_window);
    }

    #endregion

    /// <summary>
    /// 设置货币单位
    /// </summary>
    /// <param name="a_ccy"></param>
    public void setCcy(string a_ccy)
    {
    }

    public void setLightColor(Color a_color)
    {
    }
    public void showSubLight()
    {
    }

    /// <summary>
    /// The amount is a decimal, so values are not rounded by floating-point conversion.
    /// </summary>
    public void setExcessAmount(decimal a_amt)
    {
    }

    /// <summary>
    /// The quantity accompanies the short-sell flag for display in the dialog.
    /// </summary>
    public void setShortSell(bool a_shortsell, int a_qty)
    {
    }

    /// <summary>
    /// a_display controls whether the portfolio information is shown. The array carries the decimal
    /// portfolio figures for the a_bs side.
    /// </summary>
    public void setPortfolioInfo(bool a_display, String a_bs, decimal[] a_portfolioInfo, String a_linked_product)
    {
    }

    public void setRiskAssessmentDerivativesAlert()
    {
    }
  }
}
