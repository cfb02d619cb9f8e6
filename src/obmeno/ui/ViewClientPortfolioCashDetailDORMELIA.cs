/*
 * Shows one client account's cash and asset totals in a fixed table of labels, with links that
 * open cash-hold and balance reports. showCcy is the entry point: it first hides the hold rows and
 * balance rows according to two settings, then loads the account row through
 * ClientAccUtil.getCaccInfo and writes each total_* column, formatted and prefixed with the
 * currency code, into its label. Each link handler builds a request, writes an audit entry,
 * fetches the report stream through showXrpt and previews it only when a stream comes back.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using lib.common;

using lib.ui;
using lib.ui.control;
using lib.ui.events;
using lib.ui.table;
using lib.ui.util;

using obmeno.order;
using obmeno.pricefeed;

namespace obmeno.ui
{
  public partial class ViewClientPortfolioCashDetailDORMELIA : UIView
  {
    #region Constructor

    public ViewClientPortfolioCashDetailDORMELIA()
    {
      InitializeComponent();
    }

    #endregion //Constructor
    #region Public Method

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #endregion // Public Method

    #region UI

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #endregion //UI

    #region Event

    /// <summary>
    /// Hides instead of closing, so the form instance is kept rather than disposed and showCcy can
    /// fill it again.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      this.Hide();
    }

    #endregion // Event

    #region Public Method

    /// <summary>
    /// The caption call uses an as-cast, so a non-Form a_control gives null there instead of an
    /// exception. a_ccy is only a text prefix for the amounts and does not choose which columns are
    /// read.
    /// </summary>
    public void showCcy(IWin32Window a_control, string a_cacc_id, string a_ccy)
    {
      if (Settings.CASH_DETAIL_BALANCE_SHOW_HOLD)
      {
        lblBankHold.Visible = true;
        lblTALLEDEXCashHold.Visible = true;
      }
      else
      {
        lblBankHold.Visible = false;
        lblTALLEDEXCashHold.Visible = false;

        // Controls are picked by their TableLayoutPanel row index, so moving a control to another
        // row in the designer changes whether it is hidden here.
        foreach (Control c in tableLayoutPanel.Controls)
        {
          if (tableLayoutPanel.GetRow(c) == 9 ||
            tableLayoutPanel.GetRow(c) == 10 ||
            tableLayoutPanel.GetRow(c) == 11 ||
            tableLayoutPanel.GetRow(c) == 13)
          {
            c.Visible = false;
          }          
        }

        // Hiding the controls leaves the rows' space in place; zeroing these row style heights
        // removes it. These indexes must match the ones checked above.
        tableLayoutPanel.RowStyles[9].Height = 0;
        tableLayoutPanel.RowStyles[10].Height = 0;
        tableLayoutPanel.RowStyles[11].Height = 0;
        tableLayoutPanel.RowStyles[13].Height = 0;
      }


      if (Settings.CASH_DETAIL_BALANCE_SHOW_BALANCE)
      {
        linkLblBalanceHKD.Visible = true;
        linkLblBalanceUSD.Visible = true;
      }
      else
      {
        linkLblBalanceHKD.Visible = false;
        linkLblBalanceUSD.Visible = false;

        linkLblBalanceHKD.Text = "";
        linkLblBalanceUSD.Text = "";

        // Rows 1 to 3 get the same treatment as the hold rows: controls hidden by row index, then
        // the row heights zeroed.
        foreach (Control c in tableLayoutPanel.Controls)
        {
          if (tableLayoutPanel.GetRow(c) == 1 ||
            tableLayoutPanel.GetRow(c) == 2 ||
            tableLayoutPanel.GetRow(c) == 3)
          {
            c.Visible = false;
          }
        }

        tableLayoutPanel.RowStyles[1].Height = 0;
        tableLayoutPanel.RowStyles[2].Height = 0;
        tableLayoutPanel.RowStyles[3].Height = 0;
      }

      UIUtil.trySetFormCaption(a_control as Form, LANG_CODE.MENU.CASH_BALANCE, this);

      DataRow l_client_acc = null;

      // l_client_acc is filled by ref and every line below indexes it directly, so a null row or a
      // missing total_* column fails at the first read.
      lib.ui.util.ClientAccUtil.getCaccInfo(a_cacc_id, ref l_client_acc);

      // Each amount is the currency code joined directly to the value formatted with
      // LIB_GLOBAL.UI.DP decimals and current-culture group separators; for a_ccy HKD, DP 2 and
      // 1234.5 the text is HKD1,234.50.
      string l_bal_cash_ccy_total = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_cash_ccy"]);
      // Only the total label's height is recomputed from the text measured in this form's font;
      // its width is kept.
      SizeF totf = TextRenderer.MeasureText(l_bal_cash_ccy_total, this.Font);
      lblBalanceCashCcyTotal.Size = new Size(lblBalanceCashCcyTotal.Size.Width, totf.ToSize().Height);

      string l_bal_cash_carry = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_cash_carry"]);

      string l_tran_cash = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_tran_cash"]);

      string l_ca_cash = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_ca_cash"]);

      string l_bal_cash_bank_hold = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_cash_bank_hold"]);

      string l_bal_cash_talledex_hold = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_cash_talledex_hold"]);

      string l_total_bal_cash = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_cash_avl"]);

      string l_total_tran_bck_stock = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_tran_bck_stock"]);
      string l_total_bal_asset = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_asset"]);
      string l_total_bal_asset_MKT = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_asset_MKT"]);
      string l_total_bal_asset_CTL = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_asset_CTL"]);
      string l_total_bal_asset_MGN = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_asset_MGN"]);

      string l_bal_asset_init_margin = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_bal_asset_init_margin"]);

      string l_cumu_th_amt = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_cumu_th_amt"]);
      string l_cumu_th_amt_not_due = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_cumu_th_amt_not_due"]);
      string l_cumu_procd_th_amt = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_cumu_procd_th_amt"]);
      string l_thd_cash_req = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_thd_cash_req"]);

      // FM Max Available
      string l_fm_max_wtd_amt = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_fm_max_wtd_amt"]);
      string l_cash_need_th = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_cash_need_th"]);

      // FM Max MF
      string l_cash_avl_to_wtd = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_cash_avl_to_wtd"]);

      // Bank Funds
      string l_t_tot_margin = a_ccy + String.Format("{0:N" + LIB_GLOBAL.UI.DP + "}", l_client_acc["total_t_tot_margin"]);

      // Labels are filled by assignment, not by matching names: lblTotalNetAsset receives
      // total_fm_max_wtd_amt and lblTotalFundAssuredInTransit receives total_t_tot_margin, so
      // check the column, not the label name, when changing a figure.
      lblBalanceCashCcy.Text = l_bal_cash_carry;
      lblBalanceCashCcyTD.Text = l_tran_cash;
      lblBalanceCashCcyCA.Text = l_ca_cash;
      lblBalanceCashCcyTotal.Text = l_bal_cash_ccy_total;

      lblBankHold.Text = l_bal_cash_bank_hold;
      lblTALLEDEXCashHold.Text = l_bal_cash_talledex_hold;
      lblTotalBalanceHoldTradeCash.Text = l_total_bal_cash;

      lblTotalStockBuySell.Text = l_total_tran_bck_stock;
      lblTotalSecurityValue.Text = l_total_bal_asset;
      lblTotalMarketValue.Text = l_total_bal_asset_MKT;
      lblTotalCtrlValue.Text = l_total_bal_asset_CTL;
      lblTotalMarginValue.Text = l_total_bal_asset_MGN;

      lblInitialMargin.Text = l_bal_asset_init_margin;

      lblTotalCumulativeThresholdAmount.Text = l_cumu_th_amt;
      lblTotalCumuOutstandThresholdAmount.Text = l_cumu_th_amt_not_due;
      lblTotalCumuProcdThresholdAmount.Text = l_cumu_procd_th_amt;
      lblTotalThresholdCash.Text = l_thd_cash_req;

      // FM Max Available
      lblTotalNetAsset.Text = l_fm_max_wtd_amt;
      lblTradeDayCashNeedWithinMarginThreshold.Text = l_cash_need_th;

      // FM Max MF
      lblTotalAvailableWithdrawCash.Text = l_cash_avl_to_wtd;

      // Bank Funds
      lblTotalFundAssuredInTransit.Text = l_t_tot_margin;

      // Runs last, after row visibility and all label texts are set.
      base.initializeUI();
    }

    public override void initializeUI()
    {
      base.initializeUI();
    }

    private void lblBankHold_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // ms_stmt starts null and is filled by showXrpt through ref; still null afterwards means no
      // report came back, and nothing is logged or previewed.
      MemoryStream ms_stmt = null;
      Alert alert = new Alert("cash_hold");
      BusinessObject req = new BusinessObject();
      // The account comes from CommonFunc.getCurrCacc(), not from the a_cacc_id given to showCcy,
      // and the currency is always HKD whatever a_ccy was.
      req.put("cacc_id", CommonFunc.getCurrCacc());
      req.put("ccy_code", Constants.CURRENCY_CODE_HKD);
      Alert log_info = new Alert("audit");
      // The audit entry is written before the report is requested, so it is logged even when no
      // report comes back.
      log_info.write("cash_hold", Settings.CURR_BROKERGRP + '-' + CommonFunc.getCurrCacc() + " access cash hold XRPT");
      showXrpt(CREPORT_ID.XRPT_CASH_REPORT, ref ms_stmt, req, StmtConstants.FORMAT.DEFTCOMP, new StatementArgs(StmtConstants.ARG.CASH_REPORT, alert));

      if (ms_stmt != null)
      {
        Alert stmt_info = new Alert("stmt");
        // The value read from the returned stream is logged with the report id before the preview
        // opens.
        string efax = getXrptEfax(ms_stmt);
        stmt_info.write("cash_hold", "xrpt=" + CREPORT_ID.XRPT_CASH_REPORT + ", effax = " + efax);
        showXrptPreview(this, Constants.FORM_CASH_HOLD, LANG_CODE.LABEL.CASH_HOLD, ms_stmt, false);
      }
    }

    /// <summary>
    /// This link shows the CURRENT balance report and the USD link the PREVIOUS one; both send HKD
    /// as the currency through showBalance.
    /// </summary>
    private void linkLblBalanceHKD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      showBalance(this, CommonFunc.getCurrCacc(), BALANCE_RPT_FILE.CURRENT, BALANCE_RPT_ARG.CURRENT);
    }

    private void linkLblBalanceUSD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      showBalance(this, CommonFunc.getCurrCacc(), BALANCE_RPT_FILE.PREVIOUS, BALANCE_RPT_ARG.PREVIOUS);
    }

    /// <summary>
    /// Same flow as the cash-hold handlers, but the account id is upper-cased in the request, the
    /// report argument comes from a_file_args, and a_control becomes the preview owner.
    /// </summary>
    private void showBalance(object a_control, string a_client_acc_id, string a_file, string a_file_args)  
    {
      Alert alert = new Alert("pending_balance");
      MemoryStream ms_stmt = null;
      BusinessObject req = new BusinessObject();
      req.put("cacc_id", a_client_acc_id.ToUpper());
      req.put("ccy_code", Constants.CURRENCY_CODE_HKD);
      Alert log_info = new Alert("audit");
      // The audit text names CommonFunc.getCurrCacc() rather than a_client_acc_id, so the two
      // differ when a caller passes another account.
      log_info.write("pending_balance", Settings.CURR_BROKERGRP + '-' + CommonFunc.getCurrCacc() + " access pending balance XRPT");
      showXrpt(CREPORT_ID.XRPT_CASH_REPORT, ref ms_stmt, req, StmtConstants.FORMAT.DEFTCOMP, new StatementArgs(a_file_args, alert));

      if (ms_stmt != null)
      {
        Alert stmt_info = new Alert("stmt");
        string efax = getXrptEfax(ms_stmt);
        stmt_info.write("pending_balance", "xrpt=" + CREPORT_ID.XRPT_CASH_REPORT + ", effax = " + efax);
        showXrptPreview(a_control, Constants.FORM_PENDING_BALANCE, LANG_CODE.LABEL.PEND_BAL, ms_stmt, false);
      }
    }

    private void lblTALLEDEXCashHold_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      MemoryStream ms_stmt = null;
      Alert alert = new Alert("cash_hold");
      BusinessObject req = new BusinessObject();
      // Differs from the bank-hold request only by adding broker_grp; report id, argument and
      // preview form are the same, and both log entries use the talledex_cash_hold key.
      req.put("broker_grp", Settings.CURR_BROKERGRP);
      req.put("cacc_id", CommonFunc.getCurrCacc());
      req.put("ccy_code", Constants.CURRENCY_CODE_HKD);
      Alert log_info = new Alert("audit");
      log_info.write("talledex_cash_hold", Settings.CURR_BROKERGRP + '-' + CommonFunc.getCurrCacc() + " access TALLEDEX cash hold XRPT");
      showXrpt(CREPORT_ID.XRPT_CASH_REPORT, ref ms_stmt, req, StmtConstants.FORMAT.DEFTCOMP, new StatementArgs(StmtConstants.ARG.CASH_REPORT, alert));

      if (ms_stmt != null)
      {
        Alert stmt_info = new Alert("stmt");
        string efax = getXrptEfax(ms_stmt);
        stmt_info.write("talledex_cash_hold", "xrpt=" + CREPORT_ID.XRPT_CASH_REPORT + ", effax = " + efax);
        showXrptPreview(this, Constants.FORM_CASH_HOLD, LANG_CODE.LABEL.CASH_HOLD, ms_stmt, false);
      }

    }
    #endregion //Event
  }
}
