/*
 * Handles cash deposits and withdrawals for a client account through the generic service logic
 * from FuncRegistry.getLogic(GEN_SVC). A deposit checks the six-character client number, asks for
 * confirmation and sends one positional argument list, then shows the returned serial number and
 * rebinds. A withdrawal passes several confirmations and may query a remote move_fund URL first.
 * It then sends ASI_Trans_CashDepWidWeb toward either the account selected in txtWithdrawCacc or
 * the record in txtBankAccFrc, and prints a receipt when the result code is "0". initializeUI
 * wires the account and method handlers and the request rows of the two biometric buttons, and
 * InitializeComponent installs a process-wide certificate validation callback.
 */
using System;
using System.Data;
using System.Windows.Forms;

using lib.util;
using lib.ui.control;
using lib.ui.form;
using lib.ui.report;

using mts.bean;
using mts.constant;

using bsmart.views;
using bsmart.logic;

using System.Net;
using System.Net.Security;
using System.Threading;
using System.Security.Cryptography.X509Certificates;

namespace obmeno.ui.client.quasalor
{
	/// <summary>
	/// 存入提取基金BSF。
	/// </summary>
	public partial class ViewCashMoveQUASALOR : UIFunctionFormView
	{
		#region 构造和初始化

		public ViewCashMoveQUASALOR()
		{
			InitializeComponent();
		}

		public override void initializeUI()
		{
			base.initializeUI();

      txtBankAcc.ValueChanged  += new System.EventHandler(this.txtBankAcc_ValueChanged);
      cbDepositMethod.ValueChanged += new System.EventHandler(this.cbDepositMethod_ValueChanged);

      // Runs when the deposit button's link builds its request and overwrites the row's fields
      // from the biometric panel. The amount is normalized by formatDecimalString at gfPREC and
      // cust_id comes from the USERID setting. It returns true for a null row as well.
      btnBiometricsDeposit.Link.ProcessDataRow = delegate(DataRow a_row)
      {
        if (a_row != null)
        {          
          //-------- re-up parameter ---------
          a_row["cacc_id"] = this.txtBioCashAccID.Text.Trim();
          a_row["fund_amt"] = NumericUtil.formatDecimalString(txtBioDepositAmt.Text.Trim(), NumericUtil.gfPREC);
          a_row["trsf_typ"] = cbBioDepositMethod.SelectedValue + "";
          a_row["ccy"] = txtBioCcy.Text.Trim();
          a_row["sp_acc"] = txtBioBankAcc.Text.Trim();
          a_row["note"] = txtBioNote.Text.Trim();
          a_row["cust_id"] = Settings.getInfo("USERID");

          // Tag + "" turns a null Tag into an empty string, so locl_refno is never null; the same
          // control's Text supplies init_refno.
          a_row["locl_refno"] = this.txtBioBiomID.Tag + "";
          a_row["init_refno"] = this.txtBioBiomID.Text.Trim();
        }
        return true;
      };
      btnBiometricsDeposit.Link.IReport = new DefaultReport("");

      // Same fields as the deposit row, except that the amount comes from txtBioWithdrAmt and the
      // transfer type is the text of txtBioWithdrMenthod instead of a combo's selected value.
      btnBiometricsWithdr.Link.ProcessDataRow = delegate(DataRow a_row)
      {
        if (a_row != null)
        {
          //-------- re-up parameter ---------
          a_row["cacc_id"] = this.txtBioCashAccID.Text.Trim();
          a_row["fund_amt"] = NumericUtil.formatDecimalString(txtBioWithdrAmt.Text.Trim(), NumericUtil.gfPREC);
          a_row["trsf_typ"] = txtBioWithdrMenthod.Text.Trim();
          a_row["ccy"] = txtBioCcy.Text.Trim();
          a_row["sp_acc"] = txtBioBankAcc.Text.Trim();
          a_row["note"] = txtBioNote.Text.Trim();
          a_row["cust_id"] = Settings.getInfo("USERID");

          a_row["locl_refno"] = this.txtBioBiomID.Tag + "";
          a_row["init_refno"] = this.txtBioBiomID.Text.Trim();
        }
        return true;
      };
      btnBiometricsWithdr.Link.IReport = new DefaultReport("");
    }
		#endregion

		#region Click事件处理

    private void txtBankAcc_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        // A selected bank account clears the deposit method; a null record leaves the method as it
        // is.
        if (txtBankAcc.SelectedRecord != null)
        {
          cbDepositMethod.SelectedValue = "";
        }
      }
      catch (Exception exc)
			{
				writeLog ("txtBankAcc_ValueChanged * Exception="+exc.StackTrace);
			}
    }

    private void cbDepositMethod_ValueChanged(object sender, EventArgs e)
    {
      try
      {
        DataRow row = this.txtBankAcc.SelectedRecord;
        if (row != null )
        {
          // Only accounts whose onl_flg is "1" touch the bank reference: its Tag becomes "Y" for
          // PERSONAL_INTERNET and "N" for any other method, and its text is emptied either way.
          // btnWithdrawOk_Click later reads this Tag when deciding whether to ask about a manual
          // withdrawal.
          if("1".Equals(row["onl_flg"] + ""))
          { //@ 支援網上轉賬
            if ("PERSONAL_INTERNET".Equals(this.cbDepositMethod.SelectedValue + ""))
            {
              txtBnkRefID.Tag = "Y";
              txtBnkRefID.Text = "";
            }
            else
            {
              txtBnkRefID.Tag = "N";
              txtBnkRefID.Text = "";
            }
          }
        }
      }
      catch (Exception exc)
			{
				writeLog ("cbDepositMethod_ValueChanged * Exception="+exc.StackTrace);
			}
    }

		private void btnDepositOk_Click(object sender, EventArgs e)
		{
      string ls_beid2 = txtBeID2.Text.Trim();
      string ls_cacc_id = this.txtDepositCashAccID.Text.Trim();
      string ls_fund_amt = this.txtDepositAmt.Text.Trim();
      string ls_sp_acc = this.txtBankAccFrc.Text.Trim(); //銀行帳號
      string ls_trsf_typ = this.cbDepositMethod.SelectedValue + "";
      string ls_ccy = this.txtCcy.Text.Trim();
      string ls_bdate = this.txtBankBdate.Value + "";
      string ls_btime = this.txtBankBtime.Value + "";
      string ls_note = this.txtDepositNote.Text.Trim();
      string ls_bnk_refr = this.txtBnkRefID.Text.Trim();

			// Only the length is checked, so any six characters pass. When the check fails,
			// nothing is confirmed or sent.
			if (ls_beid2.Length != 6)
			{
				MsgBox.showInfo("客戶號("+ls_beid2+")必須是6位數字!");
				return;
			}

			if (MsgBox.Confirm("確定要執行此轉賬操作嗎？") != DialogResult.Yes)
			{
				return;
			}

      // Arguments travel as a positional array, so their order must match what the service
      // expects. The fixed "BBE", the Y/N from cbBioON and the empty slot sit between the user
      // fields.
      DataSet ret_dataSet = (DataSet)FuncRegistry.getLogic(obmeno.constant.FunctionCode.GEN_SVC).invoke(this, "ITS_FundMovementQUASALOR_Dep_Wid", new object[]{"Deposit" //@ Deposit | Withdrawal
        , ls_cacc_id
        , ls_fund_amt
        , ls_sp_acc //銀行帳號
        , ls_trsf_typ //"PERSONAL_BANK_TRANSFER"
        , ls_ccy
        , "BBE"
        , this.cbBioON.Checked ? "Y" : "N" //@ Biometrics-Y|N
        , ls_bdate
        , ls_btime
        , ""
        , ls_note
			 ,ls_bnk_refr
      });
      // A null DataSet ends the deposit silently without rebinding. Otherwise column 2 of the
      // first row of the first table is shown as the serial number.
      if (ret_dataSet != null)
      {
        DataRow ls_ret = ret_dataSet.Tables[0].Rows[0];
        MsgBox.showInfo("存入成功,流水號："+ls_ret[2]);
        this.bindTable("");
      }
		}

		private void btnWithdrawOk_Click(object sender, EventArgs e)
		{
      string ls_beid2 = txtBeID.Text.Trim();
      string ls_cacc_id = this.txtWithdrawCashAccID.Text.Trim();
      string ls_fund_amt = this.txtWithdrawAmt.Text.Trim();
      string ls_sp_acc = this.txtBankAccTo.Text.Trim();
      string ls_trsf_typ = this.txtWithdrawMenthod.SelectedValue  + "";
      string ls_ccy = this.txtWithdrawCcy.Text.Trim();
      string ls_bdate = this.txtBankBdate1.Value + "";
      string ls_btime = this.txtBankBtime1.Value + "";
      string ls_note = this.txtWithdrawNote.Text.Trim();

			if (ls_beid2.Length != 6)
			{
				MsgBox.showInfo("客戶號("+ls_beid2+")必須是6位數字!");
				return;
			}

			if (MsgBox.Confirm("確定要執行此轉賬操作嗎?") != DialogResult.Yes)
			{
				return;
			}

      // Bank currency defaults to "HKD" when no bank account record is selected, and is compared
      // with the withdrawal currency text below.
      String bankAccCcy = txtBankAccTo.SelectedRecord != null ?
        txtBankAccTo.SelectedRecord["ccy"] + "" :
        "HKD";

      string vccyFrom = txtWithdrawCcy.Text;

      string vccyTo = bankAccCcy;

      Type form = null;
      // When perform_cash_trans is set, this click only clears it and returns, so the next click
      // goes through.
      if (perform_cash_trans == true) 
      {
        perform_cash_trans = false;
        return;
      }

      // Asks about a manual withdrawal only when refno_locl is set and the reference Tag is
      // exactly "N"; a null Tag gives "" and skips the question.
      if (refno_locl != null && "N".Equals(txtBnkRefID.Tag + ""))
      {
        var fd00 = MessageBox.Show("No biometric data found, do you want to proceed manually?", "EChannel", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        if (DialogResult.No == fd00)
          return;

      }

      // Both currency branches look up the same two type names, so the result depends only on
      // whether the current culture is zh_CN. The type serves as a gate and as debug output and is
      // not instantiated here.
      if (vccyFrom.Equals(vccyTo))
      {
        if ("zh_CN".Equals(Thread.CurrentThread.CurrentCulture + ""))
        {
          form = getAssembly().GetType("mts.ui.client.form.gf.asi.ViewTreasureAccountManagement_Conf1_CN");
        }
        else
        {
          form = getAssembly().GetType("mts.ui.client.form.gf.asi.ViewTreasureAccountManagement_Conf1");
        }        
      }
      else
      {
        if ("zh_CN".Equals(Thread.CurrentThread.CurrentCulture + ""))
        { 
          form = getAssembly().GetType("mts.ui.client.form.gf.asi.ViewTreasureAccountManagement_Conf1_CN");
        } 
        else
        {
          form = getAssembly().GetType("mts.ui.client.form.gf.asi.ViewTreasureAccountManagement_Conf1");
        }
      }

      // A type missing from the assembly ends the withdrawal here with no message.
      if (form == null)
        return;

      string vbranch_code = "";
      if (Settings.isConnectToSP() == true)
      {
        string location = "";
        location = Settings.getMessage("message-control", "msgAPIFundTransfer");;
        // Built from the websrv server property and the current Language, ending in
        // /rest/move_fund. It is queried only when SPPaymentMode is 0.
        Uri uri = new Uri(Settings.getServerProperty("websrv") + "/" + Settings.Language + "/rest/move_fund");

        // A cheque withdrawal needs one confirmation. If a txtWithdrawCacc record is selected, its
        // pwd field must equal PERSONAL_CHEQUE and its name is confirmed too; with no record
        // selected, these checks are skipped.
        if (this.txtWithdrawMenthod.SelectedValue + "" == "PERSONAL_CHEQUE")
        {
          if (MsgBox.Confirm("This will redirect you an E-Cheque (PDF) for printing. Do you want to proceed ?.") != DialogResult.Yes)
          {
            return;
          }

          if (txtWithdrawCacc.SelectedRecord!=null)
          {
            if ("PERSONAL_CHEQUE".Equals(txtWithdrawCacc.SelectedRecord["pwd"]+""))
            {
              var pvRet = MsgBox.Confirm("Is the E-Cheque bank account: "+ this.txtWithdrawCacc.SelectedRecord["name"] +"?");
              if (pvRet != DialogResult.Yes)
              {
                return;
              }
            }
            else
            {
              MsgBox.showInfo("Please select E-Cheque payment bank.");
              return;
            }
          }
        }

        // Mode 0 queries the URL with SP_Cookie_Container, then shows the msgAPIFundTransfer text
        // whatever the response. Any other mode only takes branch_code from the selected
        // txtWithdrawCacc record, which becomes the last service argument. When not connected,
        // vbranch_code stays empty.
        if (Settings.SPPaymentMode == 0) 
        {
          debugOut("----- ConnectToSP query -----");
          debugOut(form.FullName);
          string web_query = ConnectToSP(uri, SP_Cookie_Container);
          debugOut(web_query);
        
          MsgBox.showInfo(location);
        } 
        else
        {
          if (txtWithdrawCacc.SelectedRecord != null)
          {
            vbranch_code = txtWithdrawCacc.SelectedRecord["branch_code"] + "";
            debugOut("vbranch_code="+vbranch_code);
          }
        }
      }

      string cur_branch_code = Settings.getInfo("BRANCH");
      // Yes sends the withdrawal toward the account selected in txtWithdrawCacc; No uses the
      // record in txtBankAccFrc.
      if (MsgBox.Confirm("Do you want to do the transfer into another client account?") == DialogResult.Yes)
      {                
        string cur_branch = "";
        string cur_organ_branch = Settings.getInfo("OG_BRANCH");
        // This branch reads txtWithdrawCacc.SelectedRecord outside any try, so it stops when
        // nothing is selected.
        if (this.txtWithdrawCacc.SelectedRecord == null)
        {
          MsgBox.showInfo("Please select a cash account.");
          return;
        }
        string re_org_branch_id = this.txtWithdrawCacc.SelectedRecord["organ_branch_id"] + "";

        string re_cl_bank_id = this.txtWithdrawCacc.SelectedRecord["clbank_id"] + "";
        string re_cacc_id = this.txtWithdrawCacc.SelectedRecord["id"] + "";
        string re_cacc_ccy = this.txtWithdrawCacc.SelectedRecord["ccy"] + "";
        string re_beid2 = this.txtWithdrawCacc.SelectedRecord["be_id"]+"";

        DateTime payment_date = DateTime.Now;
        TimeSpan payment_time = DateTime.Now.TimeOfDay;
        
        string re_bdate = payment_date.ToString();
        string re_btime = payment_time.ToString();

        // Both paths send the same sixteen positional arguments. They differ only in the recipient
        // fields read from the selected record, and vbranch_code comes last.
        DataSet dsRet = (DataSet)FuncRegistry.getLogic(obmeno.constant.FunctionCode.GEN_SVC).invoke(this,
          "ASI_Trans_CashDepWidWeb",
          new object[] {
            this.txtWithdrawCcy.Text.Trim(),
            this.txtWithdrawAmt.Text.Trim(),
            this.txtWithdrawCashAccID.Text.Trim(),
            "Withdrawal",
            ls_trsf_typ,
            re_cl_bank_id,
            re_cacc_id,
            re_cacc_ccy,
            re_beid2,
            payment_date,
            payment_time,
            "",
            ls_note,
            cur_organ_branch,
            re_org_branch_id,
            vbranch_code
          });

        if (dsRet != null) 
        {
          DataRow pRow = dsRet.Tables["result"].Rows[0];
          
          // Equals against the string "0" is true only when the column holds that exact string; a
          // numeric 0 does not match, and then neither message nor receipt appears.
          if (pRow[0].Equals("0"))
          {
            // The receipt date is the two value strings joined with no separator, passed with the
            // result row to the cash-transfer report.
            string inp_date = txtFC_bdate.Value +"" + txtFC_btime.Value+"";
            MsgBox.showInfo("轉賬成功,流水號:" + pRow[2] + "");
            //@ show deposit transfer receipt
            UIUtility.showReport(obmeno.constant.ReportRegistry.getQUASALORPrint_CashTransfer(), new object[] { pRow, inp_date });
          }
        }
      }
      else 
      {
        // The own-account path uses the txtBankAccFrc record. An exception, such as no record
        // selected, is shown to the user.
        try
        {
          string cur_branch = "";
          string fc_cash_accid = this.txtBankAccFrc.SelectedRecord["cacc_id"] + "";
          string cur_organ_branch = Settings.getInfo("OG_BRANCH");
          string re_org_branch_id = this.txtBankAccFrc.SelectedRecord["organ_branch_id"] + "";

          string re_cl_bank_id = this.txtBankAccFrc.SelectedRecord["clbank_id"] + "";
          string re_cacc_id = this.txtBankAccFrc.SelectedRecord["id"] + "";
          string re_cacc_ccy = this.txtBankAccFrc.SelectedRecord["ccy"] + "";
          string re_beid2 = this.txtBankAccFrc.SelectedRecord["be_id"] + "";

          DateTime payment_date = DateTime.Now;
          TimeSpan payment_time = DateTime.Now.TimeOfDay;
          
          string re_bdate = payment_date.ToString();
          string re_btime = payment_time.ToString();
          
          DataSet dsRet = (DataSet)FuncRegistry.getLogic(obmeno.constant.FunctionCode.GEN_SVC).invoke(this,
            "ASI_Trans_CashDepWidWeb",
            new object[] {
            this.txtWithdrawCcy.Text.Trim(),
            this.txtWithdrawAmt.Text.Trim(),
            this.txtWithdrawCashAccID.Text.Trim(),
            "Withdrawal",
            ls_trsf_typ,
            re_cl_bank_id,
            re_cacc_id,
            re_cacc_ccy,
            re_beid2,
            payment_date,
            payment_time,
            "",
            ls_note,
            cur_organ_branch,
            re_org_branch_id,
            vbranch_code
          });
          DebugUtil.print(dsRet);
          // The receipt is shown only when the result code in column 0 is "0".
          if (dsRet != null) 
          {
            //@ show deposit transfer receipt
            DataRow pRow = dsRet.Tables["result"].Rows[0];
            if (pRow[0].Equals("0"))
            {
              string inp_date = txtFC_bdate.Value +"" + txtFC_btime.Value+"";
              // Unlike the other-client path, success here shows the receipt with no message box
              // first.
              UIUtility.showReport(obmeno.constant.ReportRegistry.getQUASALORPrint_CashTransfer(), new object[] { pRow, inp_date });
            }
          }
        }
        catch (Exception exc) 
        {
          debugOut ("Exception="+exc.StackTrace);
          MsgBox.showInfo(exc.Message);
        }
      }

      // Rebinds after either path, including a null or caught service result; the earlier returns
      // skip it.
      this.bindTable("");
    }

		private bool performOtherCashTrans(string a_site, string a_remark, string a_cacc_id, string a_sp_acc, string a_ccy, decimal a_amt)
		{
			return true;
		}
		#endregion
    /// <summary>
    /// Uses the URL_PROXY server property as proxy when it is non-empty and otherwise connects
    /// directly. Both calls share the cookie container and return the response text.
    /// </summary>
    private string ConnectToSP(Uri uri, CookieContainer cookies) 
    {
      if (string.IsNullOrEmpty(Settings.getServerProperty("URL_PROXY")) == false)
      {
        return WebServiceUtility.queryWeb(uri.ToString(), "utf-8", new ProxyOption(Settings.getServerProperty("URL_PROXY")).Proxy, false, cookies);              
      }
      else
      {
        return WebServiceUtility.queryWeb(uri.ToString(), "utf-8", false, cookies);              
      }
    }
    private void debugOut(Object a_msg, params object[] a_param)
    {
    }
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);     
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Each construction of this view sets the ServicePointManager callback, replacing whatever
    /// callback was there for the whole application domain.
    /// </summary>
    private void InitializeComponent()
    {
      ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(db);
    }

    /// <summary>
    /// Accepts a server certificate only when the validation reports SslPolicyErrors.None.
    /// </summary>
    private static bool db(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
    {
      return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
    }
    #endregion
  }
}
