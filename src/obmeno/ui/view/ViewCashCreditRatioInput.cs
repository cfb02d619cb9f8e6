/*
 * Input form for cash credit ratio rows keyed by currency. LoadCurrency fills the txtCcy combo
 * from the currencies query. The BeforeOK handler cancels the save when the page has no new row,
 * or when the page is in insert mode and the new row's currency already appears in the page's data
 * table. In any other mode a matching currency does not block the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Dapfor.Utils;
using lib.ui.appform;
using lib.ui.form;
using lib.client;
using lib.ui;
using lib.ui.events;
using lib.ui.appgrid;
using Janus.Windows.GridEX;
using mts.client;
using obmeno.ui.control;
using lib.common;

namespace obmeno.ui.view
{
  public partial class ViewCashCreditRatioInput : UIDetailDataRowInputView
  {
    public ViewCashCreditRatioInput()
      : base()
    {
      InitializeComponent();
      this.BeforeOK += this.ViewCashCreditRatioInput_BeforeOK;
    }
    
    public void LoadCurrency()
    {
      DataTable _data;
      // Runs INF_GET_CURRENCIES with no parameters and then loads the resulting table into the
      // combo, passing C_CCY and FIELD_CURR_CD as the two column names.
      this.getPage().DBInvoker.Select(AppConstants.INF_GET_CURRENCIES, null, out _data);
      this.getPage().loadDataComboBox(this.txtCcy, _data, ApplicationConstants.C_CCY, AppConstants.FIELD_CURR_CD);
    }

    public event EventHandler checkDuplicateKeyFields;

    private void ViewCashCreditRatioInput_BeforeOK(object sender, EventArgs e)
    {
      DataRow _dr = this.getPage().getNewData();
      // A missing new row cancels the OK before the duplicate scan is reached.
      if (_dr == null)
      {
        e.Cancel();
        return;
      }
      

      DataTable _tb;
      // C_CCY is compared as a string, so two null currencies also count as a match. For example,
      // a new row holding USD against page data that holds one USD row gives one hit.
      IEnumerable<DataRow> _rows = this.getPage().getData().Table.Select().AsEnumerable().Where(row => row.Field<string>(ApplicationConstants.C_CCY) == _dr.Field<string>(ApplicationConstants.C_CCY));
      // CopyToDataTable throws on an empty sequence, so the Any() guard substitutes an empty table
      // instead.
      _tb = _rows.Any() ? _rows.CopyToDataTable() : new DataTable();
      if (_tb.Rows.Count > 0)
      {
        // Only insert mode is rejected; any other action saves despite the match.
        if (this.getPage().getAction() == FormActionMode.Insert)
        {
          this.InfoMessageBox("Can't be saved, record already exist.");
          e.Cancel();
          return;
        }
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
      this.InitializeFields();
      this.SuspendLayout();
      // 
      // ViewCashCreditRatioInput
      // 
      this.Name = "ViewCashCreditRatioInput";
      this.ResumeLayout(false);

    }

    #endregion
  }
}
