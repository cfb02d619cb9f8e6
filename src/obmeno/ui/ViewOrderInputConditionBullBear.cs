/*
 * Lays out trigger, stop and target price rows, each with minus and plus buttons, and passes an
 * order condition in and out of the view. setCondition hands a condition to setValue. getCondition
 * builds a bull or bear condition from the current choice and fills it through getValue with the
 * buy or sell flag. Radio buttons that become checked raise ConditionChanged. The loss tolerance,
 * loss and profit handlers ask a wizard, taken from the sending control's Tag, to recalculate, and
 * share one flag that stops re-entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using obmeno.common;
using obmeno.common.rule;
using obmeno.common.data;
using obmeno.control;
using obmeno.order;
using Dapfor.Net.Script;

using lib.util;
using lib.ui;
using lib.ui.control;
using lib.data;
using lib.data.query;
using lib.client;
using lib.common;
using lib.common.report;

using Janus.Windows.GridEX;

namespace obmeno.ui
{
	/// <summary>
	/// Summary description for ViewOrderInputConditionBullBear.
	/// </summary>
	public class ViewOrderInputConditionBullBear : UIView
	{
    #region event stuff
    /// <summary>
    /// Handlers receive this view as the sender and EventArgs.Empty.
    /// </summary>
    public event EventHandler ConditionChanged;

    #endregion
    /// <summary>
    /// Designer fields for three rows at y 4, 32 and 60, with minus buttons at x 96 and plus
    /// buttons at x 124; the trigger and target rows also get a point label at x 152.
    /// </summary>
    UIButton btnTriggerPriceDown;
    UIButton btnTriggerPriceUp;
    UIButton btnStopPriceDown;
    UIButton btnStopPriceUp;
    UILabel lblStopPrice;
    UILabel lblTriggerPrice;
    UILabel lblTargetPrice;
    UIButton btnTargetDown;
    UIButton btnTargetUp;
    UILabel lblTargetPricePoint;
    UILabel lblTriggerPricePoint;
    /// <summary>
    /// Set while a zero value is being recalculated, so that the value changes this triggers do not
    /// start another recalculation.
    /// </summary>
    private bool ignoreZeroLossTolerAndLossAndProfit = false;
    /// <summary>
    /// Designer container; it stays null unless something assigns it, which is why Dispose checks
    /// it.
    /// </summary>
    private System.ComponentModel.Container components = null;
    #region Constructor
    public ViewOrderInputConditionBullBear() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
    #endregion
    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Owned components are released only on explicit disposal, while base.Dispose runs in both
      // cases.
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

    #region Exposed Methods
    /// <summary>
    /// Only stores the two values; nothing is recalculated or redrawn here.
    /// </summary>
    public void setPSCode(string a_ps_code, decimal a_decimal_denom)
    {
      psCode = a_ps_code;
      decimalDenom = a_decimal_denom;
    }

    public void setCondition(OrderCondition a_cond)
    {
      setValue(a_cond);
    }
    /// <summary>
    /// a_order_row is ignored, so this behaves exactly like setCondition.
    /// </summary>
    public void setConditionAndOrder(OrderCondition a_cond, DataRow a_order_row)
    {
      setCondition(a_cond);
    }
    /// <summary>
    /// get the condition a_bs_flag must be "B" or "S"
    /// </summary>
    /// <param name="a_bs_flag"></param>
    /// <returns></returns>
    public OrderCondition getCondition(string a_bs_flag)
    {
      // getCondBearOrBull equal to RbCond.BULL gives a bull condition, and any other value gives a
      // bear one; getValue then fills the chosen object using a_bs_flag.
      order.OrderCondition m_cond = null;

      if((RbCond.BULL).Equals(getCondBearOrBull()))
        m_cond = new OrderConditionBull();
      else  
        m_cond = new OrderConditionBear();
      
      return getValue(a_bs_flag, m_cond);
    }
    /// <summary>
    /// reset the value
    /// </summary>
    public void resetValue()
    {
      resetValueCondition();

      // After a reset the view reports the frozen condition state until the user chooses bull or
      // bear.
      bullOrBear = OrderCondition.CONDITION_FROZEN;

    }
    #endregion

    /// <summary>
    /// Raised only for the button that became checked, so each switch fires once and not once for
    /// the button being unchecked.
    /// </summary>
    private void rbCond_CheckedChanged(object sender, EventArgs e)
    {
      // The direct cast requires the handler to be attached only to RbCond controls.
      RbCond m_rb_cond = (RbCond)sender;
      if (m_rb_cond.Checked)
      {
        // Notify the event that this radio button is checked
        if (ConditionChanged != null)
        {
          ConditionChanged(this, EventArgs.Empty);
        }
      }

    }

    public void setUpdateMode()
    {
    }

    /// <summary>
    /// The wizard comes from the control's Tag. If it is absent, nothing is recalculated. Entering
    /// zero suppresses the follow-on change events until the calculation finishes, after which the
    /// flag is cleared.
    /// </summary>
    private void txtLossTor_ValueChanged(object sender, EventArgs e)
    {
      if(ignoreZeroLossTolerAndLossAndProfit) return;
      NumericEditPercentage num_ctrl = (NumericEditPercentage)sender;
      // Using "as" means a Tag of any other type yields null, which skips the calculation below.
      SPOrderInputClickTradeStopLossAndTakeProfit2 wizard = num_ctrl.Tag as SPOrderInputClickTradeStopLossAndTakeProfit2;

      OrderCondition cond = null;

      // The bull or bear object is chosen the same way as in getCondition, so the wizard sees the
      // same kind of condition a caller would get.
      if ((RbCond.BULL).Equals(getCondBearOrBull()))
        cond = new OrderConditionBull();
      else
        cond = new OrderConditionBear();

      if (num_ctrl != null && wizard!=null) 
      {
        // Text that is not numeric makes Convert.ToDecimal throw.
        if (num_ctrl.Text.Trim().Length > 0 && Convert.ToDecimal(num_ctrl.Text) == 0)
        {
          ignoreZeroLossTolerAndLossAndProfit = true;
        }
        // The control's Name tells the wizard which field changed; the loss and profit handlers
        // call a different wizard method without a name.
        wizard.calcProfitLossMd(num_ctrl.Name, getValue(wizard.bs_flag, cond));
        // The flag is cleared after every calculation, whether or not this call set it.
        ignoreZeroLossTolerAndLossAndProfit = false;
      }
    }
    /// <summary>
    /// Same guard and wizard lookup as the loss tolerance handler, but it recalculates through
    /// calcLossMdProfitMd with no field name.
    /// </summary>
    private void txtLoss_ValueChanged(object sender, EventArgs e)
    {
      if (ignoreZeroLossTolerAndLossAndProfit) return;
      NumericEditPercentage num_ctrl = (NumericEditPercentage)sender;
      SPOrderInputClickTradeStopLossAndTakeProfit2 wizard = num_ctrl.Tag as SPOrderInputClickTradeStopLossAndTakeProfit2;
      OrderCondition cond = null;

      if ((RbCond.BULL).Equals(getCondBearOrBull()))
        cond = new OrderConditionBull();
      else
        cond = new OrderConditionBear();

      if (num_ctrl != null && wizard != null)
      {
        if (num_ctrl.Text.Trim().Length > 0 && Convert.ToDecimal(num_ctrl.Text) == 0)
        {
          ignoreZeroLossTolerAndLossAndProfit = true;
        }
        wizard.calcLossMdProfitMd(getValue(wizard.bs_flag, cond));
        ignoreZeroLossTolerAndLossAndProfit = false;
      }
    }

    /// <summary>
    /// Identical to txtLoss_ValueChanged, so a profit edit and a loss edit start the same wizard
    /// calculation.
    /// </summary>
    private void txtProfit_ValueChanged(object sender, EventArgs e)
    {
      if (ignoreZeroLossTolerAndLossAndProfit) return;
      NumericEditPercentage num_ctrl = (NumericEditPercentage)sender;
      SPOrderInputClickTradeStopLossAndTakeProfit2 wizard = num_ctrl.Tag as SPOrderInputClickTradeStopLossAndTakeProfit2;
      OrderCondition cond = null;

      if ((RbCond.BULL).Equals(getCondBearOrBull()))
        cond = new OrderConditionBull();
      else
        cond = new OrderConditionBear();

      if (num_ctrl != null && wizard != null)
      {
        if (num_ctrl.Text.Trim().Length > 0 && Convert.ToDecimal(num_ctrl.Text) == 0)
        {
          ignoreZeroLossTolerAndLossAndProfit = true;
        }
        wizard.calcLossMdProfitMd(getValue(wizard.bs_flag, cond));
        ignoreZeroLossTolerAndLossAndProfit = false;
      }
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblTriggerPrice = new lib.ui.control.UILabel();
      this.btnTriggerPriceDown = new lib.ui.control.UIButton();
      this.btnTriggerPriceUp = new lib.ui.control.UIButton();
      this.lblTriggerPricePoint = new lib.ui.control.UILabel();
      this.lblStopPrice = new lib.ui.control.UILabel();
      this.btnStopPriceDown = new lib.ui.control.UIButton();
      this.btnStopPriceUp = new lib.ui.control.UIButton();
      this.lblTargetPrice = new lib.ui.control.UILabel();
      this.btnTargetDown = new lib.ui.control.UIButton();
      this.btnTargetUp = new lib.ui.control.UIButton();
      this.lblTargetPricePoint = new lib.ui.control.UILabel();
      this.SuspendLayout();
      // 
      // lblTriggerPrice
      // 
      this.lblTriggerPrice.Location = new System.Drawing.Point(3, 6);
      this.lblTriggerPrice.Name = "lblTriggerPrice";
      this.lblTriggerPrice.Size = new System.Drawing.Size(90, 20);
      this.lblTriggerPrice.TabIndex = 0;
      this.lblTriggerPrice.Text = "Trigger Price";
      // 
      // btnTriggerPriceDown
      // 
      this.btnTriggerPriceDown.Location = new System.Drawing.Point(96, 4);
      this.btnTriggerPriceDown.Name = "btnTriggerPriceDown";
      this.btnTriggerPriceDown.Size = new System.Drawing.Size(24, 22);
      this.btnTriggerPriceDown.TabIndex = 1;
      this.btnTriggerPriceDown.Text = "-";
      // 
      // btnTriggerPriceUp
      // 
      this.btnTriggerPriceUp.Location = new System.Drawing.Point(124, 4);
      this.btnTriggerPriceUp.Name = "btnTriggerPriceUp";
      this.btnTriggerPriceUp.Size = new System.Drawing.Size(24, 22);
      this.btnTriggerPriceUp.TabIndex = 2;
      this.btnTriggerPriceUp.Text = "+";
      // 
      // lblTriggerPricePoint
      // 
      this.lblTriggerPricePoint.Location = new System.Drawing.Point(152, 6);
      this.lblTriggerPricePoint.Name = "lblTriggerPricePoint";
      this.lblTriggerPricePoint.Size = new System.Drawing.Size(60, 20);
      this.lblTriggerPricePoint.TabIndex = 3;
      // 
      // lblStopPrice
      // 
      this.lblStopPrice.Location = new System.Drawing.Point(3, 34);
      this.lblStopPrice.Name = "lblStopPrice";
      this.lblStopPrice.Size = new System.Drawing.Size(90, 20);
      this.lblStopPrice.TabIndex = 4;
      this.lblStopPrice.Text = "Stop Price";
      // 
      // btnStopPriceDown
      // 
      this.btnStopPriceDown.Location = new System.Drawing.Point(96, 32);
      this.btnStopPriceDown.Name = "btnStopPriceDown";
      this.btnStopPriceDown.Size = new System.Drawing.Size(24, 22);
      this.btnStopPriceDown.TabIndex = 5;
      this.btnStopPriceDown.Text = "-";
      // 
      // btnStopPriceUp
      // 
      this.btnStopPriceUp.Location = new System.Drawing.Point(124, 32);
      this.btnStopPriceUp.Name = "btnStopPriceUp";
      this.btnStopPriceUp.Size = new System.Drawing.Size(24, 22);
      this.btnStopPriceUp.TabIndex = 6;
      this.btnStopPriceUp.Text = "+";
      // 
      // lblTargetPrice
      // 
      this.lblTargetPrice.Location = new System.Drawing.Point(3, 62);
      this.lblTargetPrice.Name = "lblTargetPrice";
      this.lblTargetPrice.Size = new System.Drawing.Size(90, 20);
      this.lblTargetPrice.TabIndex = 7;
      this.lblTargetPrice.Text = "Target Price";
      // 
      // btnTargetDown
      // 
      this.btnTargetDown.Location = new System.Drawing.Point(96, 60);
      this.btnTargetDown.Name = "btnTargetDown";
      this.btnTargetDown.Size = new System.Drawing.Size(24, 22);
      this.btnTargetDown.TabIndex = 8;
      this.btnTargetDown.Text = "-";
      // 
      // btnTargetUp
      // 
      this.btnTargetUp.Location = new System.Drawing.Point(124, 60);
      this.btnTargetUp.Name = "btnTargetUp";
      this.btnTargetUp.Size = new System.Drawing.Size(24, 22);
      this.btnTargetUp.TabIndex = 9;
      this.btnTargetUp.Text = "+";
      // 
      // lblTargetPricePoint
      // 
      this.lblTargetPricePoint.Location = new System.Drawing.Point(152, 62);
      this.lblTargetPricePoint.Name = "lblTargetPricePoint";
      this.lblTargetPricePoint.Size = new System.Drawing.Size(60, 20);
      this.lblTargetPricePoint.TabIndex = 10;
      // 
      // ViewOrderInputConditionBullBear
      // 
      this.Controls.Add(this.lblTriggerPrice);
      this.Controls.Add(this.btnTriggerPriceDown);
      this.Controls.Add(this.btnTriggerPriceUp);
      this.Controls.Add(this.lblTriggerPricePoint);
      this.Controls.Add(this.lblStopPrice);
      this.Controls.Add(this.btnStopPriceDown);
      this.Controls.Add(this.btnStopPriceUp);
      this.Controls.Add(this.lblTargetPrice);
      this.Controls.Add(this.btnTargetDown);
      this.Controls.Add(this.btnTargetUp);
      this.Controls.Add(this.lblTargetPricePoint);
      this.Name = "ViewOrderInputConditionBullBear";
      this.Size = new System.Drawing.Size(220, 90);
      this.ResumeLayout(false);

    }
    #endregion
	}
}
