/*
 * Drives a client account screen that keeps a second table, tableWELREVIA inside dataSetInfo, next
 * to the base account row (tableCacc) and its trading limit rows (tableLimit). Data set control
 * events run in a fixed cycle. Key search warns about or blocks a client who already has an
 * account, open reloads dataSetInfo for the chosen key, and save-before validates and adjusts the
 * rows. Commit save then links new rows to the account id and queues dataSetInfo on the
 * after-transaction, and save-after accepts its changes. Toolbar actions create a sibling account
 * under another code prefix, print, or fill the form from an online registration, and two buttons
 * set the derivative limit row that save-before reads.
 */
using System;
using System.Data;
using System.Text;
using System.Runtime.CompilerServices;

using System.Windows.Forms;
using Janus.Windows.GridEX;

using mts.util;
using lib.ui.appform;
using lib.ui.report;
using lib.service;
using lib.info;
using lib.util;
using lib.data;
using lib.exception;
using lib.util.constant;
using obmeno.info;
using obmeno.cache;

namespace obmeno.ui.client
{
    public partial class ViewClientAccWELREVIA : ViewClientAccBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public ViewClientAccWELREVIA()
        {
            // Builds the controls and wires every handler in this class; it also places
            // tableWELREVIA inside dataSetInfo, which the open and commit handlers depend on.
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            // A cleared screen starts with one WELREVIA row defaulting to email statements. The
            // create and print actions stay hidden until a record is loaded or saved.
            tableWELREVIA.Clear();
            datasetControl.addRowWithDefaultValue(tableWELREVIA);
            DataRow dr = currentEditingRow(tableWELREVIA);
            dr["stmt_by_email"] = "Y";
            dr["stmt_by_mail"] = "N";
            dr["mstmt_by_email"] = "Y";
            dr["mstmt_by_mail"] = "N";
            // Ends the edit on the new row so the four statement flags are stored before the user
            // starts typing.
            endCurrentEdit(tableWELREVIA);
            tbCreateH.visible = false;
            tbCreateW.visible = false;
            tbCreateA.visible = false;
            tbCreateM.visible = false;
            tbPrint.visible = false;
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            // The event's parameter row selects the account, and Clear before Merge stops rows of
            // a previously opened account from staying in dataSetInfo.
            DataSet dataset = ClientInfo.CurrentDBEngine.retrieveControlDataSet("CLIENT_ACC_WELREVIA", e.parameterRow);
            dataSetInfo.Clear();
            dataSetInfo.Merge(dataset);
            // The screen always keeps one WELREVIA row, so the bindings have a row to edit even if
            // the account has none stored.
            if (tableWELREVIA.Rows.Count == 0)
            {
                datasetControl.addRowWithDefaultValue(tableWELREVIA);
            }            
            tbCreateH.visible = true;
            tbCreateW.visible = true;
            // The H and W create actions are shown to everyone, but A and M appear only when the
            // user has the "MTS.SetupClientAccDupClient" function access.
            tbCreateA.visible = (UIMainForm.activeMainForm.getFunctionAccessAction("MTS.SetupClientAccDupClient") != null);
            tbCreateM.visible = (UIMainForm.activeMainForm.getFunctionAccessAction("MTS.SetupClientAccDupClient") != null);
            tbPrint.visible = true;
        }

        /// <summary>
        /// The body is empty, so nothing here cancels a delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private void datasetControl_DataSetDeleteBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
       }

        [MethodImpl(MethodImplOptions.NoInlining)] private void debugOut(object a_msg, params object[] a_param)
        {
            // Passes the message and its arguments on, with this screen as the source.
            Library.debugOut(this, a_msg, a_param);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] protected Boolean isETNetRec()
        {
            // Reads the original remark, not the edited one, so changing the remark during this
            // session does not change the answer; a row added in this session always gives false.
            DataRow dr = currentEditingRow(tableCacc);
            if  (dr.RowState != DataRowState.Added)
            {
                string remark = dr["remark", DataRowVersion.Original].ToString();
                return (remark.IndexOf("A/C Open Date") >= 0);
            }
            else
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
            // Each check throws on its first failure, which stops the save. The changes further
            // down (H limit rows, H/W rebate plans, derivative_trade) are therefore made only once
            // every earlier check has passed.
            DataRow drCacc = currentEditingRow(tableCacc);
            DataRow drBS = currentEditingRow(tableWELREVIA);

            if (Library.isEmpty(drCacc["gender"]))
            {
                throw new AppException("Error.NullValue", "=Gender");
            }
        
            // Trailing CR, LF and spaces are trimmed, so trailing blank lines don't count as
            // lines; for example "Flat A\r\nRoad B\r\n" becomes two lines.
            string addr = drCacc["addr"].ToString().TrimEnd('\r','\n',' ');
            if (Library.isEmpty(addr))
            {
                throw new AppException("Error.NullValue", "=Address");
            }

            string remark = drCacc["remark"].ToString();
            // Unlike isETNetRec, this uses the current remark. When it is true, handled-by and the
            // whole block of checks under the !isETNet test are skipped.
            Boolean isETNet = (remark.IndexOf("A/C Open Date") >= 0);

            string accountCode = drCacc["client_acc_code"].ToString();
            // The prefix is the first character of the code, or "" for an empty code; "H12345"
            // gives "H".
            String prefix = accountCode.Length > 0 ? accountCode.Substring(0, 1) : "";
            string accType = drCacc["acc_type"].ToString();
            if (!Library.isEmpty(accountCode))
            {
                // M and H codes must be margin accounts (acc_type "M"), A and W codes must not be,
                // and any other prefix is left unchecked.
                if (prefix == "M" || prefix == "H")
                {
                    if (accType != "M")
                    {
                        throw new Exception("Client Code Starts With 'M' or 'H' Must Be Margin Client a/c");
                    }

                }

                if (prefix == "A" || prefix == "W")
                {
                    if (accType == "M")
                    {
                        throw new Exception("Client Code Starts With 'A' Cannot Be Margin Client a/c");
                    }

                }
            }

            // Only H codes get here; an empty code has prefix "" and skips the block.
            if (prefix == "H")
            {
                if (drCacc["enable_internet_trading"].ToString() != "Y")
                {
                    throw new Exception("Internet Trading Must Be Enabled for H-Client");
                }

                // Each flag records whether that limit code already exists, so any code that is
                // missing is added once and existing rows are left untouched.
                Boolean foundLoan = false, foundLoanE = false,
                    foundPP = false, foundPPE = false;
                foreach (DataRow drLimit in tableLimit.Select())
                {
                    if (drLimit["limit_code"].ToString() == "LOAN")
                    {
                        foundLoan = true;
                    }
                    if (drLimit["limit_code"].ToString() == "LOAN-E")
                    {
                        foundLoanE = true;
                    }
                    if (drLimit["limit_code"].ToString() == "PP")
                    {
                        foundPP = true;
                    }
                    if (drLimit["limit_code"].ToString() == "PP-E")
                    {
                        foundPPE = true;
                    }
                }

                if (!foundLoan)
                {
                    DataRow newRow = tableLimit.NewRow();
                    newRow["limit_code"] = "LOAN";
                    newRow["name"] = MTSInfo.getTradingLimitName(ClientInfo.CurrentLanguage,
                                     newRow["limit_code"].ToString(), null);
                    // LOAN and LOAN-E take their reject limit from the "BSMARTHClientLoanLimit"
                    // feature setting, while PP and PP-E get only a code and a name.
                    newRow["reject_limit"] = Library.toDecimal(MTSClientInfo.CurrentFeature.getString("BSMARTHClientLoanLimit"));
                    tableLimit.Rows.Add(newRow);
                }
                if (!foundLoanE)
                {
                    DataRow newRow = tableLimit.NewRow();
                    newRow["limit_code"] = "LOAN-E";
                    newRow["name"] = MTSInfo.getTradingLimitName(ClientInfo.CurrentLanguage,
                                     newRow["limit_code"].ToString(), null);
                    newRow["reject_limit"] = Library.toDecimal(MTSClientInfo.CurrentFeature.getString("BSMARTHClientLoanLimit"));
                    tableLimit.Rows.Add(newRow);
                }
                if (!foundPP)
                {
                    DataRow newRow = tableLimit.NewRow();
                    newRow["limit_code"] = "PP";
                    newRow["name"] = MTSInfo.getTradingLimitName(ClientInfo.CurrentLanguage,
                                     newRow["limit_code"].ToString(), null);
                    tableLimit.Rows.Add(newRow);
                }
                if (!foundPPE)
                {
                    DataRow newRow = tableLimit.NewRow();
                    newRow["limit_code"] = "PP-E";
                    newRow["name"] = MTSInfo.getTradingLimitName(ClientInfo.CurrentLanguage,
                                     newRow["limit_code"].ToString(), null);
                    tableLimit.Rows.Add(newRow);
                }
            }

            // StringSplitOptions.None keeps empty lines, so they count toward the four-line limit;
            // "A\r\n\r\nB" splits into three lines.
            string[] addressLine = addr
                .Split(new string[] { Environment.NewLine },
                       StringSplitOptions.None);
            // Lengths are measured in Big5 bytes, so an ASCII character counts 1 and a Chinese
            // character 2; twenty Chinese characters (40 bytes) pass and twenty-one fail.
            Encoding enc8 = Encoding.GetEncoding("big5");

            foreach (string line in addressLine)
            {
                if (!Library.isEmpty(line))
                {
                    // Logs each non-empty line with its Big5 bytes in hex and its byte count,
                    // which helps trace why a line failed the length check.
                    debugOut(line + "=" + Library.toHexaDecimalString(enc8.GetBytes(line))
                    + ",len=" + enc8.GetByteCount(line));
                }
                if (!Library.isEmpty(line) && enc8.GetByteCount(line) > 40)
                {
                    throw new Exception("Each Line Of Address Can Not Be Longer Than 40 bytes" +
                    "\nError Line : " + line);
                }
            }

            String ap = drCacc["alert_remark"].ToString();
            // Same Big5 measure as the address, with a limit of 32 bytes.
            if (!Library.isEmpty(ap) && enc8.GetByteCount(ap) > 32)
            {
                throw new Exception("Alert Remark (A/P Info.) Can Not Be Longer Than 32 bytes");
            }

            // Either phone number is enough; the check fails only when both are empty.
            if (Library.isEmpty(drCacc["mobile"]) && Library.isEmpty(drCacc["other_phone"]))
            {
                throw new AppException("Error.NullValue", "=PhoneNo");
            }

            // Only the daily flag is checked; a monthly statement by e-mail without an e-mail
            // address is not caught here.
            if (Library.isEmpty(drCacc["email"]) && drBS["stmt_by_email"].ToString() == "Y")
            {
                throw new Exception("Please Input Email As Statement-By-Email Has Been Selected");
            }


            if (!isETNet && Library.isEmpty(drCacc["handling_staff"]))
            {
                throw new AppException("Error.NullValue", "=HandledBy");
            }

            if (Library.isEmpty(drCacc["open_date"]))
            {
                throw new AppException("Error.NullValue", "=OpenDate");
            }

            if (Library.isEmpty(drBS["hkid"]))
            {
                // Switches to the ETNet tab so the missing field is visible when the error is
                // shown, and the message reuses the label text.
                pagesData.SelectedTab = pageETNet;
                throw new AppException("Error.NullValue", lblHKID.Text);
            }

            if (!isETNet)
            {
                // Counted after trimming, so four lines plus trailing newlines still pass.
                if (addressLine.Length > 4)
                {
                    throw new Exception("Address Can Have At Maximum 4 Lines");
                }

                // Blocks the save when the open-form checkbox is disabled and its value is "Y".
                if (!this.cbAccOpenFormReceived.Enabled
                    && drBS["open_form_revd"].ToString() == "Y")
                {
                    throw new Exception("Cannot Change Information As RQC Is Performing Data Checking, Ask RQC To Update Information");
                }

                if (Library.isEmpty(drBS["hkd_bank_code"]) ||
                    Library.isEmpty(drBS["hkd_bank_acc"]))
                {
                    pagesData.SelectedTab = pageETNet;
                    throw new AppException("Error.NullValue", "HKD [Bank] & [BankAcc]");
                }

                // Date of birth is required only for a client that is not marked corporate.
                if (drBS["corporate_client"].ToString() != "Y" &&
                     Library.isEmpty(drCacc["date_of_birth"]))
                {
                    pagesData.SelectedTab = pageETNet;
                    throw new AppException("Error.NullValue", "=DateOfBirth");
                }

                // H and W accounts are forced onto the zero rebate plans, and this overwrites
                // whatever was chosen on screen.
                if (prefix == "H" || prefix == "W")
                {
                    drBS["hkd_e_rebate_plan"] = "0 PLAN";
                    drBS["hkd_ts_rebate_plan"] = "0 PLAN";
                    drBS["cny_e_rebate_plan"] = "0 PLAN";
                    drBS["cny_ts_rebate_plan"] = "0 PLAN";
                    drBS["usd_e_rebate_plan"] = "0 PLAN-USD";
                    drBS["usd_ts_rebate_plan"] = "0 PLAN-USD";
                }
            }

            // Starts as allowed. Any AMT-DERIV row whose non-null approve or reject limit is 0
            // makes it blocked, because && binds tighter than || and either pair is enough.
            // Select() leaves out deleted rows, so after btnAllowDerivative no row is found and
            // the result stays true.
            Boolean foundAMT_Deriv = true;
            foreach (DataRow drLimit in tableLimit.Select())
            {
                if (drLimit["limit_code"].ToString() == "AMT-DERIV")
                {
                    if (!drLimit.IsNull("approve_limit") && Library.toDecimal(drLimit["approve_limit"]) == 0
                     || !drLimit.IsNull("reject_limit") && Library.toDecimal(drLimit["reject_limit"]) == 0)
                    {
                        foundAMT_Deriv = false;
                    }
                }
            }
            // An allowed account stores null and a blocked one stores "N".
            drBS["derivative_trade"] = foundAMT_Deriv? null: "N";
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            // Marks dataSetInfo rows unchanged after a save, so the next save sends only later
            // edits; the toolbar then shows the same actions as after an open.
            dataSetInfo.AcceptChanges();
            tbCreateH.visible = true;
            tbCreateW.visible = true;
            tbCreateA.visible = (UIMainForm.activeMainForm.getFunctionAccessAction("MTS.SetupClientAccDupClient") != null);
            tbCreateM.visible = (UIMainForm.activeMainForm.getFunctionAccessAction("MTS.SetupClientAccDupClient") != null);
            tbPrint.visible = true;
       }

        [MethodImpl(MethodImplOptions.NoInlining)] public override void initializeUI()
        {
            // The setup data set is merged before base.initializeUI runs, so the base setup
            // already sees the contents of tableWELREVIA.
            DataSet setup = ClientInfo.CurrentDBEngine.initControlDataSet("CLIENT_ACC_WELREVIA");
            dataSetInfo.Merge(setup);
            base.initializeUI();
            // On the WELREVIA site, the client group controls are read-only.
            if (AppInfo.CurrentSecuritySession.site_id == "WELREVIA")
            {
                Library.setControlsEnabled(this, "CLIENT_GROUP", false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void datasetControl_DataSetCommitSaveBefore(object sender, UIDataSetControlDataSetEventArgs e)
        {
            // The id is read from the first row of table 0. Every added row in table 0 gets a
            // client_id derived from it, and every added tableWELREVIA row is linked to it, so
            // table 0 must already hold the account id before commit.
            string clientAccId = dataSet.Tables[0].Rows[0]["client_acc_id"].ToString();
            // Only rows added in this session get a client_id; rows loaded from storage keep
            // theirs.
            DataRow[] drs0 = dataSet.Tables[0].Select(null, null, DataViewRowState.Added);
            foreach (DataRow dr in drs0)
            {
                dr["client_id"] = WELREVIAInfo.toClientID(clientAccId);
            }

            // Ends the pending edit first, so a row typed into the bound controls is in the table
            // before the added rows are picked.
            endCurrentEdit(tableWELREVIA);
            DataRow[] drs2 = tableWELREVIA.Select(null, null, DataViewRowState.Added);
            foreach (DataRow dr in drs2)
            {
                dr["client_acc_id"] = clientAccId;
            }

            // The WELREVIA rows are saved through the transaction that runs after the main one.
            e.after_transaction.addDataSet("CLIENT_ACC_WELREVIA", dataSetInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void datasetControl_DataSetCommitDeleteBefore(object sender, UIDataSetControlDataSetEventArgs e)
        {
            // Every WELREVIA row is marked deleted, so that the transaction that runs after the
            // delete removes them together with the account.
            Library.deleteAllDataRow(tableWELREVIA);
            // Queues the deletions on the after-transaction, as the commit-save handler does for
            // saves.
            e.after_transaction.addDataSet("CLIENT_ACC_WELREVIA", dataSetInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void btnAllowDerivative_Click(object sender, EventArgs e)
        {
            // Select() returns an array, so deleting inside the loop is allowed. An AMT-DERIV row
            // added in this session is removed outright, and a stored one is marked deleted; after
            // that, save-before stores derivative_trade as null.
            foreach (DataRow drLimit in tableLimit.Select())
            {
                if (drLimit["limit_code"].ToString() == "AMT-DERIV")
                {
                    drLimit.Delete();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void btnBlockDerivative_Click(object sender, EventArgs e)
        {
            // Zeroes the limits on every AMT-DERIV row, or adds one when there is none, so
            // save-before stores derivative_trade as "N".
            Boolean found = false;
            foreach (DataRow drLimit in tableLimit.Select())
            {
                if (drLimit["limit_code"].ToString() == "AMT-DERIV")
                {
                    drLimit["approve_limit"] = 0;
                    drLimit["reject_limit"] = 0;
                    found = true;
                }
            }
            if (!found)
            {
                DataRow drLimit = tableLimit.NewRow();
                drLimit["limit_code"] = "AMT-DERIV";
                drLimit["name"] = ClientInfo.msg("TradingLimit.AMT-DERIV");
                drLimit["approve_limit"] = 0;
                drLimit["reject_limit"] = 0;
                tableLimit.Rows.Add(drLimit);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)] private void createNewAcc(String a_prefix)
        {
            // Shows a dialog for the AE code and the handling staff. Cancelling it, or answering
            // No at the confirmation, which is the default button, does nothing.
            ViewClientAccCopyNewAccWELREVIA copyDialog = new ViewClientAccCopyNewAccWELREVIA();
            copyDialog.lblMsg.Text = "To Create " + a_prefix + "-Account From This Client a/c, Please Input";
            if (copyDialog.ShowDialog(this) == DialogResult.OK)
            {
                DataRow drCacc = currentEditingRow(tableCacc);
                string oldClientAccId = drCacc["client_acc_id"].ToString();
                // The new id swaps only the first character of the current id; "A12345" with
                // prefix "H" becomes "H12345".
                string newClientAccId = a_prefix + oldClientAccId.Substring(1);

                if (ClientLib.showConfirm(this, "Create " + newClientAccId + "(AE = "
                    + copyDialog.txtAE.Text
                    + ", Handling Staff = " + copyDialog.txtHandledBy.Text + ") ?",
                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ParameterRow param = new ParameterRow();
                    param.addParameter("old_client_acc_id", oldClientAccId);
                    param.addParameter("new_client_acc_id", newClientAccId);
                    // H and M accounts are created as margin ("M") and every other prefix as
                    // cash-type "C", which matches the prefix rules in save-before.
                    if (a_prefix == "H" || a_prefix == "M")
                    {
                        param.addParameter("new_acc_type", "M");
                    }
                    else
                    {
                        param.addParameter("new_acc_type", "C");
                    }
                    param.addParameter("ae_code", copyDialog.txtAE.Text);
                    param.addParameter("handling_staff", copyDialog.txtHandledBy.Text);
                    param.addParameter("sys_user", ClientInfo.CurrentLogonUser);
                    param.addParameter("sys_time", ClientLib.getServerSysDateTime());
                    // Each creation gets a fresh audit id and audit record id, and the server time
                    // and logon user are recorded with the request.
                    param.addParameter("audit_id", ClientInfo.CurrentDBEngine.newSeqGuid());
                    param.addParameter("audit_record_id", Library.newGuid());
                    Transaction trans = new Transaction();
                    trans.addSqlStatement("WELREVIA.AddNewClientAcc", param);

                    // The one statement runs in its own transaction, apart from the screen's data
                    // set, so the current account is neither reloaded nor changed.
                    ClientInfo.CurrentDBEngine.executeTransaction(trans);
                    ClientLib.showMessage(this, newClientAccId + " Has Been Created Successfully");
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void tbCreateH_ActionPerformed(object sender, EventArgs e)
        {
            // Each create action passes its own prefix letter; all of them are hidden until an
            // account is opened or saved.
            createNewAcc("H");
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void tbCreateW_ActionPerformed(object sender, EventArgs e)
        {
            createNewAcc("W");
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void tbCreateA_ActionPerformed(object sender, EventArgs e)
        {
            createNewAcc("A");
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void tbCreateM_ActionPerformed(object sender, EventArgs e)
        {
            createNewAcc("M");
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void tbPrint_ActionPerformed(object sender, EventArgs e)
        {
               DataRow dr = currentEditingRow(tableCacc);
               // Refuses to print until an account with an id is on screen.
               if (Library.isEmpty(dr["client_acc_id"]))
               {
                   throw new Exception("Please Retrieve A Client a/c To Print");
               }
               else
               {
                   ParameterRow param = new ParameterRow();
                   param.addParameter("client_acc_id", dr["client_acc_id"].ToString());
                   // Print data comes from a separate query on the account id, not from the rows
                   // on screen, so unsaved edits don't appear in the report.
                   DataTable table = ClientInfo.CurrentDBEngine.retrieveTable("ViewClientAccWELREVIA.GetPrintClient", param);
                   ViewClientAccPrintWELREVIA reportViewer = new ViewClientAccPrintWELREVIA();
                   reportViewer.ShowDialog(this, table);
               }
        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void tbOnlineReg_ActionPerformed(object sender, EventArgs e)
        {
            ViewClientAccCopyOnlineRegWELREVIA viewClientAccCopyOnlineReg = new ViewClientAccCopyOnlineRegWELREVIA();
            viewClientAccCopyOnlineReg.lblMsg.Text = "";
            if (viewClientAccCopyOnlineReg.ShowDialog(this) == DialogResult.OK)
            {
                // Clears the screen first, so the registration data fills a fresh, unsaved
                // account.
                datasetControl.clearDataSet();
                ParameterRow param = new ParameterRow();
                // Left-pads the entered number to six characters: "123" becomes "00000123", and
                // its last six characters give "000123". Longer input keeps only its last six
                // characters.
                param.addParameter("reg_no", ("00000" + viewClientAccCopyOnlineReg.txtRegNo.Text).Substring(("00000" + viewClientAccCopyOnlineReg.txtRegNo.Text).Length - 6, 6));
                DataTable dtData = ClientInfo.CurrentDBEngine.retrieveTable("WELREVIAViewClientAccOnlineReg.Get", param);
                if (dtData.Rows.Count == 0)
                {
                    ClientLib.showError(this, "Registration No. Not Found: " + ("00000" + viewClientAccCopyOnlineReg.txtRegNo.Text).Substring(("00000" + viewClientAccCopyOnlineReg.txtRegNo.Text).Length - 6, 6));
                    return;
                }
                DataRow drDTData = dtData.Rows[0];
                DataRow drCacc = currentEditingRow(tableCacc);
                // Checked in the order a, w, m, h, and the first flag set to "Y" decides: a or w
                // gives "C" and m or h gives "M". With no flag set, acc_type is left as it was.
                if (Library.toString(drDTData["a_acc"]) == "Y")
                {
                    drCacc["acc_type"] = "C";
                }
                else if (Library.toString(drDTData["w_acc"]) == "Y")
                {
                    drCacc["acc_type"] = "C";
                }
                else if (Library.toString(drDTData["m_acc"]) == "Y")
                {
                    drCacc["acc_type"] = "M";
                }
                else if (Library.toString(drDTData["h_acc"]) == "Y")
                {
                    drCacc["acc_type"] = "M";
                }
                drCacc["status"] = "A";
                drCacc["name"] = drDTData["name"];
                // Internet trading is switched on unless the registration asks for phone trading;
                // otherwise the field is left alone.
                if (Library.toString(drDTData["phone_trade"]) != "Y")
                {
                    drCacc["enable_internet_trading"] = "Y";
                }
                drCacc["mobile"] = drDTData["mobile"];
                drCacc["other_phone"] = drDTData["other_phone"];
                drCacc["fax"] = drDTData["fax"];
                drCacc["email"] = drDTData["email"];
                drCacc["addr"] = drDTData["addr1"];
                drCacc["gender"] = drDTData["gender1"];
                if (!Library.isEmpty(drDTData["authorized_name"]))
                {
                    // Built as "AP", the authorized name and the phone; save-before still enforces
                    // the 32-byte limit on it.
                    drCacc["alert_remark"] = "AP " + Library.toString(drDTData["authorized_name"]) + " " + Library.toString(drDTData["authorized_phone"]);
                }
                if (Library.toString(drDTData["derivative_trade"]) != "Y") {
                    // Reuses the block-derivative handler, so an AMT-DERIV row with zero limits is
                    // set up or added.
                    btnBlockDerivative_Click(sender, e);
                }

                DataRow drWELREVIA = currentEditingRow(tableWELREVIA);
                drWELREVIA["corporate_client"] = drDTData["corporate_client"];
                drWELREVIA["hkid"] = drDTData["hkid"];
                drWELREVIA["isi_no"] = drDTData["isi_no"];
                drWELREVIA["hkd_bank_code"] = drDTData["hkd_bank_code"];
                drWELREVIA["hkd_bank_acc"] = drDTData["hkd_bank_acc"];
                drWELREVIA["usd_bank_code"] = drDTData["usd_bank_code"];
                drWELREVIA["usd_bank_acc"] = drDTData["usd_bank_acc"];
                drWELREVIA["cny_bank_code"] = drDTData["cny_bank_code"];
                drWELREVIA["cny_bank_acc"] = drDTData["cny_bank_acc"];

                // A single registration flag sets both the daily and monthly preferences, and the
                // other channel is always set to "N".
                if (Library.toString(drDTData["stmt_by_email"]) == "Y")
                {
                    drWELREVIA["stmt_by_email"] = "Y";
                    drWELREVIA["mstmt_by_email"] = "Y";
                    drWELREVIA["stmt_by_mail"] = "N";
                    drWELREVIA["mstmt_by_mail"] = "N";
                }
                else
                {
                    drWELREVIA["stmt_by_mail"] = "Y";
                    drWELREVIA["mstmt_by_mail"] = "Y";
                    drWELREVIA["stmt_by_email"] = "N";
                    drWELREVIA["mstmt_by_email"] = "N";
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)] private void txtHKID_Validated(object sender, EventArgs e)
        {
            string HKID = this.txtHKID.Text;
            if (!Library.isEmpty(HKID))
            {
                // Ends the edit on the account row before the account code is read from it.
                endCurrentEdit(tableCacc);
                DataRow drCacc = currentEditingRow(tableCacc);
                string clientAccId = drCacc["client_acc_code"].ToString();
                ParameterRow param = new ParameterRow();
                param.addParameter("hkid", HKID);
                // The account code is sent as the client_acc_id parameter. The lookup only
                // informs: it lists each matching account as "id name" on its own line and never
                // blocks entry.
                param.addParameter("client_acc_id", clientAccId);
                debugOut("check client with same HKID " + HKID + " for client " + clientAccId);

                DataTable dt = ClientInfo.CurrentDBEngine.retrieveTable(
                    "ViewClientAccWELREVIA.GetHKIDClient", param);
                StringBuilder sameHkidClients = new StringBuilder();
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        Library.joinString(sameHkidClients, Environment.NewLine,
                        dr["client_acc_id"] + " " + dr["name"]);
                    }
                    ClientLib.showMessage(this, "The Following Client a/c Has Same HKID With This Client"
                        + Environment.NewLine
                        + sameHkidClients.ToString());
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)] private void datasetControl_DataSetKeySearchBefore(object sender, UIDataSetControlDataSetEventArgs e)
        {
            string clientAccId = txtKey.Text;
            if (!Library.isEmpty(clientAccId))
            {
                ICacheService cacheService = (ICacheService)ObjectRepository.getServerService(MTSServiceNames.CacheService);
                // The cache is checked first. An account id the cache doesn't know (null or no
                // rows) is treated as a new account, and only then does the code check whether the
                // client already has an account.
                DataTable dt = cacheService.findClientAccById(clientAccId);
                if (dt == null || dt.Rows.Count == 0)
                {
                    ParameterRow param = new ParameterRow();
                    // Only the database lookup uses the trimmed key; the cache lookup above uses
                    // the text as typed.
                    param.addParameter("client_acc_id", clientAccId.Trim());

                    DataTable dt0 = ClientInfo.CurrentDBEngine.retrieveTable(
                        "ViewClientAccPersonal.GetWELREVIAClient", param);
                    if (dt0.Rows.Count > 0)
                    {
                        // Users with the "MTS.SetupClientAccDupClient" access get a notice and can
                        // carry on. For everyone else the key is cleared, focus goes back to it,
                        // and the exception stops the search.
                        if (UIMainForm.activeMainForm.getFunctionAccessAction("MTS.SetupClientAccDupClient") != null)
                        {
                            ClientLib.showMessage(this, "Please Note That The Client Already Has Account : "
                                + dt0.Rows[0]["client_acc_code"]);
                        }
                        else
                        {
                            txtKey.Text = null;
                            ClientLib.setFocus(this, txtKey);
                            throw new Exception("The Client Already Has Account : "
                                + dt0.Rows[0]["client_acc_code"]);
                        }
                    }
                }
            }
        }
    }
}
