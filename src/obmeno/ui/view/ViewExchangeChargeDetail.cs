/*
 * Detail screen for exchange charges that builds no input view of its own and switches how its
 * grid is filtered. setChargeByProductSubType picks the column passed to the page's setViewFilter
 * for this view's grid: the product sub type field when true, the product type field when false.
 * The grid formatting and combo selection handlers are empty.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib.ui.appform;
using lib.ui.form;
using lib.ui;
using lib.ui.control;
using lib.client;
using obmeno.ui.control;
using mts.client;

namespace obmeno.ui.view
{
  public partial class ViewExchangeChargeDetail : UIDetailInputView
  {
    public ViewExchangeChargeDetail()
      : base()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Null means no separate input view is created for this screen.
    /// </summary>
    protected override lib.ui.appform.UIDetailDataRowInputView createInputView()
    {
      return null;
    }

    private void gridData_FormattingRow(object sender, RowLoadEventArgs e)
    {
    }

    private void uiWinCombo1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// True filters the grid by product sub type, false by product type.
    /// </summary>
    internal void setChargeByProductSubType(Boolean a_chargeByProductSubType)
    {
      if (a_chargeByProductSubType)
      {
        this.getPage().setViewFilter(this.getGrid(), AppConstants.FIELD_PRODUCT_SUB_TYPE);
      }
      else
      {
        this.getPage().setViewFilter(this.getGrid(), AppConstants.FIELD_PRODUCT_TYPE);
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
            this.SuspendLayout();
            // 
            // ViewExchangeChargeDetail
            // 

            this.Name = "ViewExchangeChargeDetail";
            this.ResumeLayout(false);

    }

    #endregion

    #region Variables declaration
    private System.ComponentModel.IContainer components = null;
    #endregion
  }
}
