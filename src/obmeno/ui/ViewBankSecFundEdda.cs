/*
 * Fund approval view for EDDA that adds a cash-voucher export. It first asks the server whether
 * records exist for the value date, then takes the output path from configuration or a save
 * dialog. Inside one database transaction it stamps matching rows through a stored procedure and
 * reads back the CASH_VOUCHER rows for the returned file id. It writes one formatted line per row
 * to the file. Any failure rolls back and offers to retry with the same file and date.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Dapfor.Data;

using lib.ui.control;
using lib.ui.events;
using lib.ui.i18n;
using lib.ui.win32;
using lib.ui.form;

using lib.data;
using lib.net;
using lib.common;
using lib.client;
using lib.util;

using Janus.Windows.GridEX;

using mts.permission;
using obmeno.ui.data;
using obmeno.common;
using mts.permission.flow;
using lib.ui;
using System.Text;
using Dapfor.Data.Query;

#endregion

namespace obmeno.ui
{
    /// <summary>
    /// Inherits the grid, role handling, stage buttons and refresh from ViewBankSecFundApproval and
    /// overrides the export handler.
    /// </summary>
    public class ViewBankSecFundEdda : ViewBankSecFundApproval
    {
        

        public ViewBankSecFundEdda()
        {
            InitializeComponent();
        }


        public override void initializeUI()
        {
            base.initializeUI();

            this.title = "EDDA Processing";
			this.Text = this.title;

            // Runs after the base setup, which has already loaded the grid. Unlike the account
            // EDDA view, tbExportVoucher is left untouched here, because this class supplies its
            // handler.
            this.gsStart.Visible = false;
            this.gsAmend.Visible = false;
            this.gtPreview.Visible = false;
            this.btnReject.Visible = false;
        }


        protected override void tbExportVoucher_ActionPerformed(object sender, EventArgs e)
        {
            string vvFieldName = "";
            string vvValue = "";

            /// Cek total ECF yang akan di-export.
            ParameterRow viParam = new ParameterRow();

            // Both branches set the same values, so the startup type does not change the count
            // query: BUY_SELL is "P" and the field name comes from taFieldName.
            switch (this.prmType )
            {
                case ViewBankSecFundApproval.eStartupType.Bank:
                    vvValue = "P";
                    vvFieldName = this.taFieldName.Text;
                    break;
                default:
                    vvValue = "P";
                    vvFieldName = this.taFieldName.Text;
                    break;
            }
                     
            // The server is asked only for a count and a last-update date for the value date, not
            // for the rows themselves.
            viParam.SetValue("ALL_RECORDS", false);
            viParam.SetValue("BUY_SELL", vvValue);
            viParam.SetValue("SETTLE_DATE", this.dtValueDate.Value);
            viParam.SetValue("FIELD_NAME", vvFieldName);

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // SETT$GET_TOTAL_RECORD answers with LAST_UPDATE and TOTAL_RECORD; any state other
                // than SUCCEED stops the export with an error message.
                lib.net.ClientActionResult viResult = TheApp.borkerClient.executeCommand("SETT$GET_TOTAL_RECORD", viParam);
                if (viResult.execState == eExecutionState.SUCCEED)
                {
                    // The value date, written as dd/MM/yyyy, must match the text of LAST_UPDATE
                    // exactly. A different day, or the same day in another format, stops with a
                    // warning.
                    if (this.dtValueDate.Value.ToString("dd/MM/yyyy") == viResult.outputData.GetValue("LAST_UPDATE").ToString())
                    {
                        // A null TOTAL_RECORD and a zero count give the same warning; for example
                        // "0" converts to 0 and stops the export.
                        if (viResult.outputData.GetValue("TOTAL_RECORD") == null)
                        {
                            MessageBox.Show("No transaction found (AP/AS)", "Warning");
                            return;
                        }
                        long vlTotalRecord = Convert.ToInt64(viResult.outputData.GetValue("TOTAL_RECORD"));
                        if (vlTotalRecord == 0)
                        {
                            MessageBox.Show("No transaction found (AP/AS)", "Warning");
                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Only updated date check", "Warning");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Fail to export voucher via e-cash", "Error");
                    return;
                }
            }
            finally
            {
                // The finally block restores the cursor on every early return above as well.
                Cursor.Current = Cursors.Default;
            }
            
            string vvPath = string.Empty;
            // Silent mode is on only when #SILENT_MODE is exactly the lowercase text "true". No
            // dialog is shown then, and both target settings must be present.
            if ("true".Equals(ConfigurationManager.GetValue("#SILENT_MODE")))
            {
                if (ConfigurationManager.GetValue("#FOLDER_TARGET") == null)
                {
                    MessageBox.Show("Destination folder were not set.", "Information");
                    return;
                }
                if (ConfigurationManager.GetValue("#FILE_TARGET") == null)
                {
                    MessageBox.Show("Destination file were not set.", "Information");
                    return;
                }                
                // The path is plain concatenation, so the folder setting needs its own trailing
                // separator. [DATE] becomes the value date as yyyyMMdd: folder "out\" and file
                // "V_[DATE].txt" give "out\V_", eight date digits and ".txt".
                vvPath = ConfigurationManager.GetValue("#FOLDER_TARGET") + ConfigurationManager.GetValue("#FILE_TARGET").Replace("[DATE]", this.dtValueDate.Value.ToString("yyyyMMdd"));
            }
            else
            {
                // Outside silent mode the same template pre-fills the save dialog, and cancelling
                // ends the export before anything is written or updated.
                saveFile.FileName = ConfigurationManager.GetValue("#FILE_TARGET").Replace("[DATE]", this.dtValueDate.Value.ToString("yyyyMMdd"));
                if (saveFile.ShowDialog(this) != DialogResult.OK) return;
                vvPath = saveFile.FileName;
            }

            if (vvPath == null)
                return;
            // The database stamping and the file write both happen in exportCashVoucher, and only
            // after the count check has passed.
            exportCashVoucher(vvPath, this.dtValueDate.Value);
        }

        /// <summary>
        /// Stamps the day's qualifying rows, takes the file id returned by the stored procedure,
        /// reads that file's CASH_VOUCHER rows in process_seq_no order and writes one line per row
        /// to a_file. The database work runs inside TheApp's transaction, which is rolled back on
        /// any exception.
        /// </summary>
        private void exportCashVoucher(string a_file, DateTime a_date)
        {
            SessionRow vrSess = (SessionRow)TheApp.Session;
            // The writer is opened before the try and overwrites any existing file. If opening
            // fails, the exception leaves this method before a transaction starts, and the retry
            // prompt below is not offered.
            StreamWriter vrFile = new StreamWriter(a_file, false);
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                TheApp.BeginTransaction();

                /// Update agar hanya ECF yang di-process saja yang di-update flagnya.
                Query viVA = TheApp.brokerDB.NewQuery();
                // Update targets for three tables. The cash rows get the export time, the session
                // user and the value 1 for CSP_VERSION_NO; INVST and MARGIN get their export time.
                viVA.StartUpdate("CSH_SALE_PURCHASE");
                viVA.Update("CSP_EXPORTED_DATETIME", Last.SysDate);
                viVA.Update("CSP_USER_ID", vrSess.UserID);
                viVA.Update("CSP_VERSION_NO", +1);
                viVA.StartUpdate("INVST");
                viVA.Update("IVS_EXPORTED_DATETIME", Last.SysDate);
                viVA.StartUpdate("MARGIN");
                viVA.Update("MGN_EXPORTED_DATETIME", Last.SysDate);

                // The join to INVST and MARGIN and the row filter are added for every startup
                // type.
                switch (prmType)
                {
                    case ViewBankSecFundApproval.eStartupType.Bank:
                    default:
                        viVA.statement+=", INVST";
                        viVA.statement+=", MARGIN";
                        // Only cash rows with status 'S', the chosen cash type, the given settled
                        // date and buy/sell 'P' or 'S' qualify, linked to INVST and MARGIN by
                        // SPI_REF_ID. The two ? placeholders take typCashType.Value and a_date in
                        // that order.
                        viVA.statement += " WHERE CSP_STATUS = 'S' AND CSP.TYPE_CASH = ?";
                        viVA.statement+=" AND CSP.SETTLED_DATE = ?";
                        viVA.statement += " AND CSP.TYPE_BUY_SELL in ('P','S')";
                        viVA.statement+=" AND CSP.SPI_REF_ID = INVST.SPI_REF_ID";
                        viVA.statement+=" AND CSP.SPI_REF_ID = MARGIN.SPI_REF_ID";
                        viVA.parameters.Add(typCashType.Value);
                        viVA.parameters.Add(a_date);
                        break;
                }
                // FILE_ID and PROCESS_SEQ_NO are added with null values before GetParameters, so
                // they are part of the input array handed to the procedure.
                viVA.DBParameters.Add("FILE_ID", DbType.String, null);
                viVA.DBParameters.Add("PROCESS_SEQ_NO", DbType.Decimal, null);
                IDbDataParameter[] vrInParam = viVA.GetParameters();
                // The output slots have a fixed order, with index 0 for FILE_ID and index 1 for
                // PROCESS_SEQ_NO; vrOutSp[0] below depends on it.
                IDbDataParameter[] vrOutParam = new IDbDataParameter[2]{TheApp.brokerDB.CreateParameter("FILE_ID", DbType.String, ParameterDirection.Output),
                TheApp.brokerDB.CreateParameter("PROCESS_SEQ_NO", DbType.Decimal, ParameterDirection.Output)};
                viVA.ExecuteSP("SP_UPDATE_SPIREF_EXPORT", vrInParam, vrOutParam);
                switch (prmType)
                {
                    case ViewBankSecFundApproval.eStartupType.Bank:
                    default:
                        // The FILE_ID returned by SP_UPDATE_SPIREF_EXPORT becomes the only filter
                        // of the read that follows, so only rows tied to this run reach the file.
                        var vrOutSp = TheApp.brokerDB.AssembleDBValues(vrOutParam);
                        string vrFileId = Convert.ToString(vrOutSp[0]);
                        // The same Query object is reused: its statement is replaced by the
                        // CASH_VOUCHER select and FILE_ID is added as its parameter. ORDER BY
                        // process_seq_no fixes the order of lines in the file.
                        viVA.statement = "SELECT spi_ref_id, cif_code, settled_date, scrip_code, amt_of_payment, amt_of_payment_remainder, status, bank_code, bank_branch_code, bank_account_no, bank_account_name, client_acc_no, currency,"
                        + @"file_id, process_seq_no, export_file_name, fund_transfer_code, send_to_defa_status, send_to_defa_date, bi_code, payment_gl_rate, payment_remark, edd_compute_ind, beneficiary_acc_ind"
                        + @", print_counter, type_buy_sell, batch_id, type_cash, business_date, purchase_amt_fx FROM CASH_VOUCHER WHERE FILE_ID = ? ORDER BY process_seq_no";
                        viVA.DBParameters.Add("FILE_ID", DbType.String, vrFileId);
                        break;
                }
                IDataReader vrDataReader = TheApp.brokerDB.ExecuteQuery(viVA);
                // The remark box is cleared and given one line with the file path and the
                // session's login time; the export time is not recorded here.
                this.taRemark.ResetText();
                StringBuilder vrExportedTo = new StringBuilder();
                this.taRemark.AppendText("\r\n" + "Exported to: " + a_file + " at " + vrSess.LoginDateTime.ToString("dd-MM-yyyy HH:mm:ss"));
                // vrExportedTo was just created empty, so it always ends up holding only a_file,
                // which is logged after the loop.
                if (vrExportedTo.Length > 0)
                {
                    vrExportedTo.Append(" ,");
                    vrExportedTo.Append(a_file);
                }
                else vrExportedTo.Append(a_file);
                while (vrDataReader.Read())
                {
                    StringBuilder vrLine = new StringBuilder();

                    // When CMS_BEFORE_EXPORT_VOUCHER_REQD_FIX is unset or "N", each row becomes a
                    // full voucher with type-specific formatting. Any other value writes the
                    // reduced TRF record in the else branch.
                    if (TheApp.BrokerConfig["CMS_BEFORE_EXPORT_VOUCHER_REQD_FIX"] == null || TheApp.BrokerConfig["CMS_BEFORE_EXPORT_VOUCHER_REQD_FIX"] == "N")
                    {
                        // The printed counter is one past the stored value, so 2 becomes 3; a
                        // DBNull counter starts at 1.
                        int vlPrintCounter = vrDataReader["PRINT_COUNTER"] != DBNull.Value ? Convert.ToInt32(vrDataReader["PRINT_COUNTER"]) + 1 : 1;
                        string vvDescription;
                        // A vrType value of 1 labels the voucher PURCHASE and any other value
                        // SALE; the date shown is BUSINESS_DATE as "dd MMM yyyy".
                        if(Convert.ToInt32(vrType.SelectedValue.ToString()) == 1)
                            vvDescription = "PURCHASE Cash Voucher for Transaction date: " + vrDataReader.GetDateTime("BUSINESS_DATE").ToString("dd MMM yyyy");
                        else
                            vvDescription = "SALE Cash Voucher for Transaction date: " + vrDataReader.GetDateTime("BUSINESS_DATE").ToString("dd MMM yyyy");

                        // Copies the reader row into the voucher. srScrip is "Y" when SCRIP_CODE
                        // has text and "N" when it is null or empty, and srBusinessDate takes
                        // SETTLED_DATE.
                        GenericCashVoucher vrCashVoucher = new GenericCashVoucher()
                        {
                            SPI_REF_ID              = vrDataReader.GetString("SPI_REF_ID"),
                            srCifCode               = vrDataReader.GetString("CIF_CODE"),
                            srscripCode             = vrDataReader.GetString("SCRIP_CODE"),
                            srTypeBuySell           = vrDataReader.GetString("TYPE_BUY_SELL"),
                            svBankCode              = vrDataReader.GetString("BANK_CODE"),
                            svBankBranchCode        = vrDataReader.GetString("BANK_BRANCH_CODE"),
                            svBankAccountNoCash     = vrDataReader.GetString("BANK_ACCOUNT_NO"),
                            svBankAccountNameCash   = vrDataReader.GetString("BANK_ACCOUNT_NAME"),
                            srClientAccNo           = vrDataReader.GetString("CLIENT_ACC_NO"),
                            srCurrency              = vrDataReader.GetString("CURRENCY"),
                            FILE_ID                 = vrDataReader.GetString("FILE_ID"),
                            srProcessSeqNo          = vrDataReader.GetNullable<decimal>("PROCESS_SEQ_NO"),
                            srBankProductType       = vrDataReader["BANK_PRODUCT_TYPE"],
                            svBIMemberCode          = vrDataReader.GetString("BI_CODE"),
                            srTypeCash              = vrDataReader.GetString("TYPE_CASH"),
                            srTradeNo               = vrDataReader["TRADE_NO"],
                            srAccountName           = vrDataReader["CSH_SALE_PURCHASE_BANK.BANK_ACCOUNT_NAME"],
                            srAccountNo             = vrDataReader["CSH_SALE_PURCHASE_BANK.BANK_ACCOUNT_NO"],
                            srAccountCurrency       = vrDataReader["CSH_SALE_PURCHASE_BANK.CURRENCY"],
                            srBankCode              = vrDataReader["CSH_SALE_PURCHASE_BANK.BANK_CODE"],
                            srBankBranchCode        = vrDataReader["CSH_SALE_PURCHASE_BANK.BANK_BRANCH_CODE"],
                            srDischargeAmount       = vrDataReader["ECH_ECF_DISCHARGE.DISCHARGE_AMOUNT"],
                            srMaturityAmount        = vrDataReader["BMD_BOND_MATURITY.MATURITY_AMOUNT"],
                            srCouponAmount          = vrDataReader["BCP_BOND_COUPON.COUPON_AMOUNT"],
                            srDividendAmount        = vrDataReader["DVC_DIVIDEND_CASH.AMOUNT"],
                            srRightEntitled         = vrDataReader["RTU_RIGHT_UTILIZATION.RIGHT_ENTITLED"],
                            srSpecialRightEntitled  = vrDataReader["REI_ENTITLE.SPECIAL_RIGHT_ENTITLED"],
                            sr2ndSpecialRightEntitled = vrDataReader["UT_DATA.UNITS"],
                            srInvst                 = vrDataReader.GetString("SPI_TYPE"),
                            srMargin                = vrDataReader.GetString("MARGIN_TYPE_CODE"),
                            srScrip                 = (vrDataReader["SCRIP_CODE"] == null || vrDataReader["SCRIP_CODE"].ToString() == "") ? "N" : "Y",
                            srPrintCounter          = vlPrintCounter,
                            srTransDesc             = vvDescription,
                            srBusinessDate          = vrDataReader.GetDateTime("SETTLED_DATE")
                        };

                        DateTime vdTodayProdDate = new DateTime();
                        vdTodayProdDate = TheApp.ProdDate;


                        // Rows with no trade number while vrType is 0 take this path. All other
                        // rows go to the else branch, which first labels the voucher by amount.
                        if ((vrCashVoucher.srTradeNo == null || vrCashVoucher.srTradeNo == "") && Convert.ToInt32(vrType.SelectedValue.ToString()) == 0)
                        {
                            // For DUAL and FECASA products the SKN and RTGS cases are handled
                            // alike. A purchase gets the SKN constant as srCurrency and an SKN
                            // record; any other buy/sell type gets the RTGS constant and an RTGS
                            // record.
                            switch (vrCashVoucher.srBankProductType)
                            {
                                /// CMS redesign
                                case GLCashSKNMethod.DUAL:
                                case GLCashRTGSMethod.DUAL:
                                    vrCashVoucher.srCurrency = vrCashVoucher.srTypeBuySell == ETypeBuySell.Purchase ? GLCashSKNMethod.DUAL : GLCashRTGSMethod.DUAL;
                                    vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, vrCashVoucher.srTypeBuySell == ETypeBuySell.Purchase ? etypeVoucher.SKN : etypeVoucher.RTGS));
                                    break;
                                case GLCashSKNMethod.FECASA:
                                case GLCashRTGSMethod.FECASA:
                                    vrCashVoucher.srCurrency = vrCashVoucher.srTypeBuySell == ETypeBuySell.Purchase ? GLCashSKNMethod.FECASA : GLCashRTGSMethod.FECASA;
                                    vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, vrCashVoucher.srTypeBuySell == ETypeBuySell.Purchase ? etypeVoucher.SKN : etypeVoucher.RTGS));
                                    break;
                                default:
                                    // Other product types depend on currency and bank code. A
                                    // non-IDR currency gives a TRF record, and IDR with any bank
                                    // code except "TA" gives an RTGS record. IDR with bank code
                                    // "TA" appends nothing, so an empty line is written for that
                                    // row.
                                    if (vrCashVoucher.srCurrency != "IDR")
                                    {
                                        vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, etypeVoucher.TRF));
                                    }

                                    else if (vrCashVoucher.svBankCode != "TA" && vrCashVoucher.srCurrency == "IDR")
                                    {
                                        // Bank code "HO" with a positive discharge amount has
                                        // srCurrency replaced by "OVERDUE" before formatting;
                                        // otherwise the row's own currency is kept.
                                        if (vrCashVoucher.svBankCode == "HO" && vrCashVoucher.srDischargeAmount > 0)
                                        {
                                            vrCashVoucher.srCurrency = "OVERDUE";
                                            vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, etypeVoucher.RTGS));
                                        }
                                        else
                                            vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, etypeVoucher.RTGS));
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // srCurrency is reused as a label, and the first matching test wins:
                            // an IDR row with maturity 0 and coupon 500 becomes "COUPON". Every
                            // test after this one also requires IDR, so a non-IDR row keeps its
                            // currency unless its discharge amount is positive.
                            if (vrCashVoucher.srDischargeAmount > 0)
                            {
                                vrCashVoucher.srCurrency = "OVERDUE";
                            }
                            else if ((vrCashVoucher.srMaturityAmount > 0) && (vrCashVoucher.srCurrency == "IDR"))
                            {
                                vrCashVoucher.srCurrency = "MATURITY";
                            }
                            else if ((vrCashVoucher.srCouponAmount > 0) && (vrCashVoucher.srCurrency == "IDR"))
                            {
                                vrCashVoucher.srCurrency = "COUPON";
                            }
                            else if ((vrCashVoucher.srDividendAmount > 0) && (vrCashVoucher.srCurrency == "IDR"))
                            {
                                vrCashVoucher.srCurrency = "DIVIDEND";
                            }
                            else if ((vrCashVoucher.srRightEntitled > 0) && (vrCashVoucher.srCurrency == "IDR"))
                            {
                                vrCashVoucher.srCurrency = "RIGHTS";
                            }
                            else if ((vrCashVoucher.srSpecialRightEntitled > 0) && (vrCashVoucher.srCurrency == "IDR"))
                            {
                                vrCashVoucher.srCurrency = "REMUNERATION";
                            }
                            else if ((vrCashVoucher.sr2ndSpecialRightEntitled > 0) && (vrCashVoucher.srCurrency == "IDR"))
                            {
                                vrCashVoucher.srCurrency = "REDEMPTION";
                            }
                            else if ((vrCashVoucher.srInvst == "IS") && (vrCashVoucher.srCurrency == "IDR"))
                            {
                                vrCashVoucher.srCurrency = "MF SUBS";
                            }
                            else if ((vrCashVoucher.srInvst == "IR") && (vrCashVoucher.srCurrency == "IDR"))
                            {
                                vrCashVoucher.srCurrency = "MF REDEMPT";
                            }

                            // A positive discharge amount gives "OVERDUE" here whatever the chain
                            // above chose.
                            if (vrCashVoucher.srDischargeAmount > 0)
                            {
                                vrCashVoucher.srCurrency = "OVERDUE";
                            }

                            // DUAL and FECASA products overwrite the label just chosen with the
                            // SKN or RTGS constant, using the same purchase test as the first
                            // path.
                            switch (vrCashVoucher.srBankProductType)
                            {
                                /// CMS Redesign
                                case GLCashSKNMethod.DUAL:
                                case GLCashRTGSMethod.DUAL:
                                    vrCashVoucher.srCurrency = vrCashVoucher.srTypeBuySell == ETypeBuySell.Purchase ? GLCashSKNMethod.DUAL : GLCashRTGSMethod.DUAL;
                                    vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, vrCashVoucher.srTypeBuySell == ETypeBuySell.Purchase ? etypeVoucher.SKN : etypeVoucher.RTGS));
                                    break;
                                case GLCashSKNMethod.FECASA:
                                case GLCashRTGSMethod.FECASA:
                                    vrCashVoucher.srCurrency = vrCashVoucher.srTypeBuySell == ETypeBuySell.Purchase ? GLCashSKNMethod.FECASA : GLCashRTGSMethod.FECASA;
                                    vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, vrCashVoucher.srTypeBuySell == ETypeBuySell.Purchase ? etypeVoucher.SKN : etypeVoucher.RTGS));
                                    break;
                                default:
                                    // The default case relabels only one combination: bank "HO",
                                    // label "REMUNERATION" and cash type "SR" become "TRANSFER".
                                    // Every default row is then formatted as RTGS.
                                    if (vrCashVoucher.svBankCode == "HO" && vrCashVoucher.srCurrency == "REMUNERATION" && vrCashVoucher.srTypeCash == "SR")
                                    {
                                        vrCashVoucher.srCurrency = "TRANSFER";
                                    }
                                    vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, etypeVoucher.RTGS));
                                    break;
                            }

                            // This branch ends its record with a newline and WriteLine adds
                            // another, so each of its records is followed by an empty line in the
                            // file.
                            vrLine.Append(Environment.NewLine);
                        }
                    }
                    else
                    {
                        // Reduced voucher with no SPI_REF_ID, amounts, print counter, description
                        // or business date set; it is always formatted as TRF.
                        GenericCashVoucher vrCashVoucher = new GenericCashVoucher()
                        {
                            srCifCode               = vrDataReader.GetString("CIF_CODE"),
                            srscripCode             = vrDataReader.GetString("SCRIP_CODE"),
                            srTypeBuySell           = vrDataReader.GetString("TYPE_BUY_SELL"),
                            svBankCode              = vrDataReader.GetString("BANK_CODE"),
                            svBankBranchCode        = vrDataReader.GetString("BANK_BRANCH_CODE"),
                            svBankAccountNoCash     = vrDataReader.GetString("BANK_ACCOUNT_NO"),
                            svBankAccountNameCash   = vrDataReader.GetString("BANK_ACCOUNT_NAME"),
                            srClientAccNo           = vrDataReader.GetString("CLIENT_ACC_NO"),
                            srCurrency              = vrDataReader.GetString("CURRENCY"),
                            FILE_ID                 = vrDataReader.GetString("FILE_ID"),
                            srProcessSeqNo          = vrDataReader.GetNullable<decimal>("PROCESS_SEQ_NO"),
                            srBankProductType       = vrDataReader["BANK_PRODUCT_TYPE"],
                            svBIMemberCode          = vrDataReader.GetString("BI_CODE"),
                            srTypeCash              = vrDataReader.GetString("TYPE_CASH"),
                            srTradeNo               = vrDataReader["TRADE_NO"],
                            srAccountName           = vrDataReader["CSH_SALE_PURCHASE_BANK.BANK_ACCOUNT_NAME"],
                            srAccountNo             = vrDataReader["CSH_SALE_PURCHASE_BANK.BANK_ACCOUNT_NO"],
                            srAccountCurrency       = vrDataReader["CSH_SALE_PURCHASE_BANK.CURRENCY"],
                            srBankCode              = vrDataReader["CSH_SALE_PURCHASE_BANK.BANK_CODE"],
                            srBankBranchCode        = vrDataReader["CSH_SALE_PURCHASE_BANK.BANK_BRANCH_CODE"],
                        };

                        vrLine.Append(CashVoucherFormatter.getFormattedRecord(vrCashVoucher, etypeVoucher.TRF));
                    }
                    // Exactly one WriteLine per reader row, in process_seq_no order.
                    vrFile.WriteLine(vrLine.ToString());
                }
                // After the last row the export is logged under prmScopeApp plus "_EXPORT", with
                // the file path as detail.
                TheApp.SessionInfo.AddLogDetail(this.prmScopeApp + "_EXPORT", vrExportedTo.ToString());
                TheApp.Invoke();
                // The file is flushed and closed before the grid reload and the success message.
                vrFile.Flush();
                vrFile.Close();
                refreshScreen();
                MessageBox.Show("Voucher exported in file:" + "\n" + a_file, this.Text);
            }
            catch (Exception ex)
            {
                // Any exception rolls back the database work and closes the file, which may
                // already hold some lines.
                TheApp.RollbackTransaction();
                try
                {
                    vrFile.Close();
                }
                catch { }
                // OK calls this method again with the same file and date. That reopens the file
                // empty and begins a new transaction; Cancel ends the export.
                if (MessageBox.Show("Unable to export Voucher file:\n" + "\n" + a_file + "\n"
                    + "\n" + "Exception: " + ex.Message + "\n",
                    this.Text, MessageBoxButtons.OKCancel) == DialogResult.OK)
                    exportCashVoucher(a_file, a_date);
            }
            finally
            {
                // Closing an already closed writer does nothing, and any error is swallowed; the
                // cursor is reset in every case.
                try
                {
                    vrFile.Close();
                }
                catch { }
                Cursor.Current = Cursors.Default;
            }
        }


        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.ColumnSetAutoRemove = false;
            // 
            // ViewBankSecFundEdda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1008, 619);
            this.Name = "ViewBankSecFundEdda";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
