/*
 * Client-account editing view that resets the form and copies control values into the dataset's
 * edit row as the data set is cleared, opened and saved. initializeUI wires the clear and
 * save-before handlers on datasetControl. Clearing resets rebate, special-client, address, vessel
 * and signature controls and sets the maker defaults. Save-before validates, writes the income,
 * license and pool fields into EditMasterRow, and then turns on maker/checker stamping and audit
 * logging for tableCacc. The open-after handler refreshes child views and, for a new client view,
 * copies CRS defaults from globToken. Each CRS grid keeps its selected row's key in its UIContext,
 * and a double click passes that context as filter parameters to a detail form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;



using lib.util;
using lib.ui;
using lib.ui.conf;
using lib.ui.appform;
using lib.client;
using lib.conf;
using lib.common;

using lib.ui.core;
using lib.print;
using lib.print.printset.report;
using driver.report;
using com;

using Janus.Windows.GridEX;

namespace obmeno.ui
{
    /// <summary>
    /// mtscaccview base class without setting 
    /// multi-control presentation-model binding
    /// </summary>
    public partial class ViewClientAccBase : UIControlFormView
    {

        public ViewClientAccBase()
            : base()
        {

            InitializeComponent();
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


            base.serializeName = "clientAcc";

        }

        #endregion

        #region common event handler

        /// <summary>
        /// Form authorization is looked up by this control's Name and applied only when Site is
        /// null, that is, when the control is not hosted by a designer. The dataset handlers are
        /// then attached, and the base initialization runs last.
        /// </summary>
        public override void initializeUI()
        {
            ///--- init form auth
            if (base.Site == null)
               setClientFormAuth(MTSClient.getClientFormAuth(this.Name));
            

            // These subscriptions connect the clear and save logic below to datasetControl;
            // without them neither handler runs.
            datasetControl.DataSetClearAfter += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetClearAfter);
            datasetControl.DataSetSaveBefore += new UIDataSetControlDataSetCancelEventHandler(datasetControl_DataSetSaveBefore);
            datasetControl.DataSetSaveAfter += new UIDataSetControlDataSetEventHandler(datasetControl_DataSetSaveAfter);


            base.initializeUI();
        }
        bool validateRebateInputs()
        {
            return true;
        }
        /// <summary>
        /// Runs after the data set is cleared and empties each section of the form: rebate and
        /// special-client controls, email and remark buttons, linked client lookup, joint-account
        /// flags, insider info, vessel list, secondary addresses, signature, licensing and SEFC
        /// information.
        /// </summary>
        private void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {

            //clear REBATE controls
            clearRebateControls();

            //clear Special Client controls
            clearSpecialClientControls();


            btnAddEmail.Enabled = false;
            btnDeleteEmail.Enabled = false;

            btnAddRemark.Enabled = false;
            btnDeleteRemark.Enabled = false;

            // Only views whose Name begins with ViewNewClientF2F get a default email CC selection.
            // Index 1 is the No entry per the inline note, and other views are not changed here.
            if (this.Name.StartsWith("ViewNewClientF2F"))
            {
                cmbEmailCC.SelectedIndex = 1; //set the default value to No
            }

            pnLinkedClient.setLovControllerByInstIntlId(clientAccInstIntlId);


            //check jointAC use
            clientFlagParent.Clear();

            // insider
            clearInsiderInfo();

            //clean vessel
            dtVessel.Clear();
            // The vessel table is emptied before renewDataView, so the list view is rebuilt over
            // no rows.
            viewClientVesselDetailList.renewDataView();

            //clear domicile address
            pnDomicileAddress.Clear();

            //clear corr address
            pnCorrAddress.Clear();

            //clear fax2 address
            pnFaxAddress2.Clear();

            //clear email2 address
            pnEmail21.Clear();

            //clear acc email2 address
            pnAccOpeingEmail2Address.Clear();

            //clear signature info
            initSignatureProperties();
             
            // clear maker
            tableCacc.Columns["maker_id"].DefaultValue = UserInfo.clientId;
            // DefaultValue is fixed when this line runs, so each row added later carries the time
            // of the last clear, not the time the row was created. maker_id likewise takes the
            // user id that was current at clear time.
            tableCacc.Columns["maker_dt"].DefaultValue = DateTime.Now;

            viewClientDealInformation.renewDataView();
            viewClientResidency.renewDataView();
            viewClientCountryOfCitizen.renewDataView();
            viewClientItBasis.renewDataView();
            initLicenseMgt();
            initSEFCCInformation();
        }

        /// <summary>
        /// Cancels the save when validateClientAccData rejects the form. Otherwise it copies
        /// control values into EditMasterRow, builds the license list, fills the pool account
        /// columns, and last enables maker/checker stamping and audit logging on tableCacc.
        /// </summary>
        private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
            #region save before

            // Setting CancelEvent and returning stops the save before any control value is
            // written, so a rejected form leaves EditMasterRow untouched by this handler.
            if (!ViewClientAccountHelper.validateClientAccData(this))
            {   
                e.CancelEvent = true;
                return;
            }

            //combine data -><

            datasetControl.EditMasterRow["INVESTOR_CLASS"] = this.cbRiskLevel.Value;
            datasetControl.EditMasterRow["INVESTMENT_AIM"] = this.txtInvestAim.Text;
            datasetControl.EditMasterRow["INVESTMENT_FREQUENCY"] = this.txtInvesetFrequency.Text;

            datasetControl.EditMasterRow["CLIENT_NAME"] = this.txtEngFullName.Text;
            datasetControl.EditMasterRow["CLIENT_NAME_CHN"] = this.txtChiName.Text;

            //white label version supports manual input of annual income & net worth
            if (WHITELABEL_VERSION != WhiteLabelVersion.Void)
            {
                // Reached only when WHITELABEL_VERSION is not Void, where annual income and net
                // worth are typed in directly. A joint account also writes the second holder's
                // _JOINT columns; a single account writes only the first two.
                if (Is_joint_acc())
                {
                    datasetControl.EditMasterRow["YEARLY_INCOME"] = getCleanStringValue(this.txtAnnualIncome);

                    datasetControl.EditMasterRow["NET_WORTH"] = getCleanStringValue(this.txtNetWorth);

                    datasetControl.EditMasterRow["YEARLY_INCOME_JOINT"] = getCleanStringValue(this.txtAnnualIncomeJoint);

                    datasetControl.EditMasterRow["NET_WORTH_JOINT"] = getCleanStringValue(this.txtNetWorthJoint);
                }
                else
                {
                    datasetControl.EditMasterRow["YEARLY_INCOME"] = getCleanStringValue(this.txtAnnualIncome);

                    datasetControl.EditMasterRow["NET_WORTH"] = getCleanStringValue(this.txtNetWorth);
                }
            }
            else
            {
                // Without a white label version the income breakdown is saved instead: salary,
                // interest or investment income and rental income, plus their _JOINT counterparts
                // for a joint account.
                if (Is_joint_acc())
                {
                    datasetControl.EditMasterRow["SALARY_INOUT"] = getCleanStringValue(this.txtSalary);

                    datasetControl.EditMasterRow["INTEREST_INVESTMENT_INCOME"] = getCleanStringValue(this.txtInterestInvestmentIncome);

                    datasetControl.EditMasterRow["RENTAL_INCOME"] = getCleanStringValue(this.txtRentalIncome);


                    datasetControl.EditMasterRow["SALARY_INOUT_JOINT"] = getCleanStringValue(this.txtSalaryJoint);

                    datasetControl.EditMasterRow["INTEREST_INVESTMENT_INCOME_JOINT"] = getCleanStringValue(this.txtInterestInvestmentIncomeJoint);

                    datasetControl.EditMasterRow["RENTAL_INCOME_JOINT"] = getCleanStringValue(this.txtRentalIncomeJoint);
                }
                else
                {

                    // Only the single-account branch writes savings balance, listed share
                    // investment and property evaluation. For joint accounts those three columns
                    // keep whatever value the row already had.
                    datasetControl.EditMasterRow["SALARY_INOUT"] = getCleanStringValue(this.txtSalary);

                    datasetControl.EditMasterRow["INTEREST_INVESTMENT_INCOME"] = getCleanStringValue(this.txtInterestInvestmentIncome);

                    datasetControl.EditMasterRow["RENTAL_INCOME"] = getCleanStringValue(this.txtRentalIncome);


                    datasetControl.EditMasterRow["BALANCE_SAVING_AND_DEPOSITS"] = getCleanStringValue(this.txtSavings);

                    datasetControl.EditMasterRow["INVESTMENT_IN_LISTEDSHARES"] = getCleanStringValue(this.txtInvestmentInListedShares);

                    datasetControl.EditMasterRow["PROPERTY_EVALUATION"] = getCleanStringValue(this.txtpropertyevaluation);


                }
            }
            // Service fee and other independent income are written after the branches, so they are
            // saved for every account type and version.
            datasetControl.EditMasterRow["SERVICE_FEE"] = getCleanStringValue(this.txtBankServicesCharges);

            datasetControl.EditMasterRow["OTHER_INDEPENDENT_INCOME"] = getCleanStringValue(this.txtOtherIndependentIncome);

            ///---- clean currency field

            datasetControl.EditMasterRow["DEFER_INT_CTRL_AMT"] = getCleanCurrencyVal(this.txtDeferInt);


            //<-combine data
           
            ///check display setting 
            if (this.cb_cycle_d.Checked == false)
            {
                // display_b_d_date is forced to N only when the cycle checkbox is cleared. When
                // the box is checked the column is left as it was, not set to Y.
                datasetControl.EditMasterRow["display_b_d_date"] = "N";
            }

            ///---- clean to in real num field

            datasetControl.EditMasterRow["ADM_ID"] = txtRelationshipManager.getValueString();

            //--- set the column value from the real number only
            datasetControl.EditMasterRow["BRANCH_CODE"] = txtBranch.getValueString();
            // Branch and sales source take getValueString from their controls, the same values
            // btnAddRemark_Click stamps onto new remark rows.
            datasetControl.EditMasterRow["SALESREP_CODE"] = txtSalesSource.getValueString();

            // licensed management

            String license = "";
            // The license combo is taken out of its validation group and its mandatory marker is
            // hidden, as btnAddLicense_Click and btnDeleteLicense_Click also do after changing the
            // list.
            cboLicenseType.ValidationGroup = "";
            cboLicenseType.ShowMandatoryIndicator = false;

            // Rows marked Deleted are skipped, so a license removed with Delete drops out of the
            // saved string. Each kept type is followed by a semicolon, e.g. rows A and B give A;B;
            // before trimming.
            foreach (DataRow row in this.dtLicense.Rows)
            {
                if (!row.RowState.Equals(DataRowState.Deleted))
                {
                    license = license + row["license_type"] + ";";
                }
            }

            // Trims the final semicolon: A;B; becomes A;B, and a single type X; becomes X. With no
            // rows the string stays empty and an empty license value is saved.
            if (license.Length > 1)
            {
                license = license.Substring(0, license.Length - 1);
            }

            datasetControl.EditMasterRow["license"] = license;

            // Value?.Equals with ?? false treats a null value as not Y. With Y, the credit and
            // other remarks go to the first two pool columns. Otherwise, if the CRS view reports a
            // reportable TIN, only the credit remark is kept. If neither holds, the three pool
            // columns are not touched.
            if (this.txtAllowToPurSellProduct.Value?.Equals("Y") ?? false)
            {
                datasetControl.EditMasterRow["pool_op_acc_no"] = txtCreditRemark.Text;
                datasetControl.EditMasterRow["pool_op_acc_no_2"] = txtOtherRemark.Text;
                datasetControl.EditMasterRow["pool_op_acc_no_3"] = "";
            }
            else if (this.viewClientCRS.checkReportableCTIN())
            {
                datasetControl.EditMasterRow["pool_op_acc_no"] = txtCreditRemark.Text;
                datasetControl.EditMasterRow["pool_op_acc_no_2"] = "";
                datasetControl.EditMasterRow["pool_op_acc_no_3"] = "";
            }

            // Maker/checker stamping and audit logging are enabled only after every field has been
            // written, as the last step of this handler.
            tableCacc.AppendMakerAndChecker();

            tableCacc.EnableAuditLog();

            #endregion save before
        }

        /// <summary>
        /// a_msg becomes the composite format string and a_param its arguments. Braces in the
        /// message must therefore form valid placeholders, or Console.WriteLine throws a
        /// FormatException.
        /// </summary>
        private void debugOut(object a_msg, params object[] a_param)
        {
            Console.WriteLine(Convert.ToString(a_msg), a_param);
        }

        private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void SaveRebateData()
        {

        }

        /// <summary>
        /// Deletes the focused credit limit row only when one is focused and the user confirms.
        /// DataRow.Delete removes a newly added row outright and marks an existing one Deleted.
        /// </summary>
        private void btnDeleteLimit_Click(object sender, EventArgs e)
        {
            ///--- delete limit
            DataRow crlimit = gridCRLimit.getFocusedDataRow();
            if (crlimit != null && UIUtil.AskUserIfDelete())
            {
                crlimit.Delete();
            }
        }

        /// <summary>
        /// Sets defaults for cr_cond_validator_id and cr_cond_valid_dt on tableCacc, so rows
        /// created afterwards take the current user and the time of this click. It adds no row
        /// itself.
        /// </summary>
        protected void btnAddLimit_Click(object sender, EventArgs e)
        {
            // normal customer to set for branch checker
            tableCacc.Columns["cr_cond_validator_id"].DefaultValue = UserInfo.clientId;
            tableCacc.Columns["cr_cond_valid_dt"].DefaultValue = DateTime.Now;
        }
        /// <summary>
        /// AddRecord comes first so the three assignments below land on the focused row. Branch and
        /// sales codes come from the same controls that save-before writes, and CUST_RMK_ID takes a
        /// new key from tableCRemark.
        /// </summary>
        private void btnAddRemark_Click(object sender, EventArgs e)
        {
            ///--- add remark
            gridRemark.AddRecord();
            gridRemark.GetFocusedDataRow()["branch_code"] = txtBranch.getValueString();
            gridRemark.GetFocusedDataRow()["sr_code"] = txtSalesSource.getValueString();
            gridRemark.GetFocusedDataRow()["CUST_RMK_ID"] = tableCRemark.newKeyId();
        }
        private void btnDeleteRemark_Click(object sender, EventArgs e)
        {
            ///--- delete remark
            DataRow crremark = gridRemark.getFocusedDataRow();
            if (crremark != null && UIUtil.AskUserIfDelete())
            {
                crremark.Delete();
            }
        }

        /// <summary>
        /// Passes the account id and the linked client id and name to the CRS view as filter
        /// parameters. The client id and name also go into its UIContext, so the CRS view filters
        /// and shows the copied client.
        /// </summary>
        private void ReloadCRS(String client_acc_id, String l_client_id, String l_client_name)
        {
            this.viewClientCRS.FilterParameterValues[MTSConst.FF_CLIENT_ACC_ID] = client_acc_id;
            this.viewClientCRS.FilterParameterValues["l_client_id"] = l_client_id;
            this.viewClientCRS.FilterParameterValues["l_client_name"] = l_client_name;

            this.viewClientCRS.UIContext["l_client_id"] = l_client_id;
            this.viewClientCRS.UIContext["l_client_name"] = l_client_name;
        }

        /// <summary>
        /// Refreshes the child views after a data set is opened. It then sets the status text, the
        /// individual group, the inter-branch tab and the IB detail button from the opened row and
        /// system parameters.
        /// </summary>
        private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
            #region open after

            viewClientDealInformation.renewDataView();

            viewClientCorrespondence.renewDataView();

            viewClientResidency.renewDataView();
            viewClientCountryOfCitizen.renewDataView();
            viewClientItBasis.renewDataView();
            txtUpdateReminder.Value = tableCacc.getRowFieldValue("update_reminder", "");

            viewClientPoa.renewDataView();


            bool isSpecialClient = (datasetControl.DataRowMaster == null) ? false : "Y".Equals(datasetControl.DataRowMaster["POOLED_ACC"]);

            isSpecialClient = false;

            enableSpecialClientControls(isSpecialClient);
            
            // Looks for a Dealing Type parameter row with code 0. When one exists the status text
            // is blanked; otherwise the message that security dealing is not allowed is shown.
            DataRow[] rows = paymentMethodList.getParamTable().Select("paramCode='0' AND paramTypeFlag = 'Dealing Type'");

            if (rows.Length > 0)
                sbDealType.Text = "";
            else
                sbDealType.Text = "None. Not allow to deal in Security";

            txtCountryOfBirth.Text = sysparamList.getParamTypeFlagVal(SysParamConstant.GF_COUNTRY_PARAM_TYPE_FLAG, SysParamConstant.GF_COUNTRY_PARAM_TYPE_FLAG_COUNTRY_OF_BIRTH);

            // gpIndividual is hidden whenever Is_CompanyName returns true and shown otherwise, so
            // its visibility is recomputed on every open.
            if (Is_CompanyName())
                gpIndividual.Visible = false;
            else
                gpIndividual.Visible = true;
            enableDataPrompt(); 
            // Only for a new client view: when the global _CRS_COPY_FROM_CLIENT flag is Y
            // (compared ignoring case), CRS fields are copied as column defaults. A missing key
            // converts to an empty string and skips the copy.
            if (this.datasetControl.isNewClientView)
            {
                ///--- Reload CRS 
                if ("Y".Equals(Convert.ToString(globToken.getKeyValue("_CRS_COPY_FROM_CLIENT")), StringComparison.InvariantCultureIgnoreCase))
                {
                    // The client id default starts blank and the name comes from _CRS_CLIENT_NAME.
                    // Both are replaced below when g_reload_crs_row holds a DataRow.
                    tableCacc.Columns["l_client_name"].DefaultValue = globToken.getKeyValue("_CRS_CLIENT_NAME");
                    tableCacc.Columns["l_client_id"].DefaultValue = "";

                    // The as cast yields null for a missing key or a value that is not a DataRow.
                    // That skips the row copy but still resets the flag below.
                    DataRow crs = globToken.getKeyValue("g_reload_crs_row") as DataRow;
                    if (crs != null)
                    {
                        String l_client_id = crs["l_client_id"].ToString();
                        String l_client_name = crs["l_client_name"].ToString();

                        this.tableCacc.Columns["l_client_id"].DefaultValue = l_client_id;
                        this.tableCacc.Columns["l_client_name"].DefaultValue = l_client_name;

                        this.tableCacc.Columns["affiliation_type"].DefaultValue = crs["affiliation_type"];
                        this.tableCacc.Columns["financial_firm_Period"].DefaultValue = crs["financial_firm_Period"];
                        this.tableCacc.Columns["Regist_Domocile"].DefaultValue = crs["Regist_Domocile"];


                        ReloadCRS(this.tableCacc.getRowFieldValue("client_acc_id").ToString(), l_client_id, l_client_name);
                    }
                    // Resetting the flag to N makes the copy happen once; a later new client view
                    // gets no CRS defaults unless the flag is set to Y again.
                    globToken.setKeyValue("_CRS_COPY_FROM_CLIENT", "N");
                }

                // Replaces OPENED with NEW in the status bar text; if OPENED is absent the text is
                // unchanged.
                statusbarControl1.Text = statusbarControl1.Text.Replace("OPENED", "NEW");

            } 
            // The inter-branch tab is made visible when ib_code has a value; this handler never
            // hides it again.
            if(tableCacc.getRowFieldValue("ib_code", "") != "")
            {
                tabPageInterBranch.Visible = true;
            }  
            viewClientProductGrp.FilterParameterValues["p_client_acc_id"] = tableCacc.getRowFieldValue("client_acc_id");
            // The button shows only when the parameter parses to a number above zero, e.g. 1 shows
            // it and 0 hides it. float.Parse throws on text that is not a number.
            btnIBDtl.Visible = float.Parse(sysparamList.getParamTypeFlagVal("IB_INFO_ERROR_DETECT_DISPLAY", "DISPLAY_IB_INFO_ERROR_DETECT_BUTTON", "0")) > 0;
            #endregion // open after
        }

        /// <summary>
        /// For the BM right set, the social media and HK rebate controls stay enabled and the other
        /// listed trading controls are disabled.
        /// </summary>
        public void setBMUserRight(bool isInit)
        {
            this.txtPotentialContactAcc.Enabled = false;
            this.txtEmailPotentialContactAccount.Enabled = false;
            this.txtDealingLimitByPercentage.Enabled = false;

            this.cbDisableAShares.Enabled = false;
            this.cb_social_media_hk.Enabled = true;
            this.rb_rebate_hk.Enabled = true;
            this.cb_rebate_start_month_hk.Enabled = false; ;
            this.rb_rebate_sh.Enabled = false;
            this.rb_rebate_sz.Enabled = false;
        }

        /// <summary>
        /// Unlike setBMUserRight, the social media and HK rebate controls are disabled too, so all
        /// nine listed controls end up disabled.
        /// </summary>
        public void setADMUserRight(bool isInit)
        {
            this.txtPotentialContactAcc.Enabled = false;
            this.txtEmailPotentialContactAccount.Enabled = false;
            this.txtDealingLimitByPercentage.Enabled = false;
            this.cbDisableAShares.Enabled = false;
            this.cb_social_media_hk.Enabled = false;
            this.rb_rebate_hk.Enabled = false;
            this.cb_rebate_start_month_hk.Enabled = false; ;
            this.rb_rebate_sh.Enabled = false;
            this.rb_rebate_sz.Enabled = false;
        }

        /// <summary>
        /// remove the control for IA enquiry to check IA right
        /// </summary>
        protected void allowToModifyITradingProperties()
        {
            {
                // Disables the listed trading controls, including rb_social_media;
                // cb_social_media_hk and rb_rebate_hk are not changed here.
                txtPotentialContactAcc.Enabled = false;
                txtEmailPotentialContactAccount.Enabled = false;
                txtDealingLimitByPercentage.Enabled = false;
                cbDisableAShares.Enabled = false;

                cb_rebate_start_month_hk.Enabled = false; ;
                rb_rebate_sh.Enabled = false;
                rb_rebate_sz.Enabled = false;
                rb_social_media.Enabled = false;
            }
        }

        private void tableCacc_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
        }

        protected void setPwdButtonsStatus(DataRow a_cacc)
        {
        }

        private bool isPasswordGenerated(string a_policy, string a_user)
        {
            return true;
        }

        private void enableDisableControls(bool val, Control container)
        {
        }

        private void ViewClientAcc_Load(object sender, EventArgs e)
        {
        }

        private void btnPwdInternet_Click(object sender, EventArgs e)
        {
        }

        private string addPinGenRequest(string a_policy, string a_cacc_id, string a_destination, string a_destination1, bool a_change_pwd, string a_missing_doc_codes, string a_other_missing_doc)
        {
            return null;
        }

        private DataRow getPinGenRequest(string a_id, bool a_pinMailer)
        {
            return null;
        }

        private void btnPwdIVRS_Click(object sender, EventArgs e)
        {
        }

        private void datasetControl_DataSetDeleteAfter(object sender, UIDataSetControlDataSetEventArgs e)
        {
        }

        private void btnChangeInternetLoginId_Click(object sender, EventArgs e)
        {
        }

        private void btnChangeIVRSLoginId_Click(object sender, EventArgs e)
        {
        }

        public void showClientAcc(IWin32Window a_win, string a_cacc_id)
        {
        }

        private void btnPatchGenPwd_Click(object sender, EventArgs e)
        {
        }

        private void btnSignature_Click(object sender, EventArgs e)
        {
        }

        private void btnStatement_Click(object sender, EventArgs e)
        {
        }

        public static void showClientFile(object a_control, DataRow a_cacc_row, string a_file, string a_file_args)
        {
        }

        public static void showClientFileDepositSlip(object a_control, DataRow a_cacc_row, string a_file, string a_file_args)
        {
        }

        private void btnDeleteProductGrp_Click(object sender, EventArgs e)
        {
        }

        private void btnAddProductGrp_Click(object sender, EventArgs e)
        {
        }

        private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        private void datasetControl_DataSetDeleteBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
        {
        }

        private void addDefaultManagedUser(string a_user_code, string a_client_acc_id)
        {
        }

        /// <summary>
        /// Subscribes to the CRS view's row changes when the view gets a parent and unsubscribes
        /// when it is removed. CalculateCRSValidationPara therefore runs only while the view sits
        /// in a container.
        /// </summary>
        private void viewClientCRS_ParentChanged(object sender, EventArgs e)
        {
            if (this.viewClientCRS.Parent == null)
            {
                viewClientCRS.DataRowValuesChanged -= viewClientCRS_DataRowValuesChanged;

            }
            else
            {
                viewClientCRS.DataRowValuesChanged += viewClientCRS_DataRowValuesChanged;

            }

        }

        private void viewClientCRS_DataRowValuesChanged(object sender, EventArgs e)
        {
            CalculateCRSValidationPara();

        }

        /// <summary>
        /// Removes non-digit characters from the end, stopping at the last digit: 12AB gives 12,
        /// 1A2B gives 1A2, and text with no digits becomes empty. Null or empty input is returned
        /// unchanged.
        /// </summary>
        static String removeNonNumericDigit(String a_data)
        {
            if (!String.IsNullOrEmpty(a_data))
            {
                for (int i = (a_data.Length - 1); i >= 0; i--)
                {
                    Char v_char = a_data[i];
                    if (Char.IsDigit(v_char)) { break; }
                    a_data = a_data.Remove(i, 1);
                }
            }
            return a_data;
        }

        /// <summary>
        /// Removes non-digit characters from the start up to the first digit. i is stepped back
        /// after each Remove so index 0 is checked again, e.g. AB12 gives 12 and A1B gives 1B. Null
        /// or empty input is returned unchanged.
        /// </summary>
        static String removeLeadingLetter(String a_data)
        {
            if (!String.IsNullOrEmpty(a_data))
            {
                for (int i = 0; i < a_data.Length; i++)
                {
                    Char v_char = a_data[i];
                    if (Char.IsDigit(v_char)) { break; }
                    a_data = a_data.Remove(i, 1);
                    i--;
                }
            }
            return a_data;
        }


        /// <summary>
        /// The reportable account count is the number of entries in the CRS view's
        /// ResidenceCountryList. Balance, payment and total reportable count are reset to zero on
        /// each call.
        /// </summary>
        public void CalculateCRSValidationPara()
        {
            txtReportableAccCount.setValue(viewClientCRS.ResidenceCountryList.Count, true);
            txtTotalAccountBalance.setValue(0, true);
            txtTotalPayment.setValue(0, true);
            txtTotalReportableAccCount.setValue(0, true);
        }

        /// <summary>
        /// Only a blank row added by the user is stamped, with the account id from tablePool and a
        /// new integer key in ki.
        /// </summary>
        private void viewCRSRegister_AddButtonClick(object sender, lib.events.StateEventArgs e)
        {
            if (viewCRSRegister.PostResult.user_perform == lib.events.PostResult.USR_ADD_BLANK_ROW)
            {
                viewCRSRegister.CurrentDataRow["client_acc_id"] = this.tablePool.getRowFieldValue("client_acc_id");
                viewCRSRegister.CurrentDataRow["ki"] = this.tablePool.newKeyInteger();
            }

        }

        /// <summary>
        /// Keeps the selected row's KI in UIContext, or -1 when nothing is selected.
        /// viewCRSRegister_GridRowClick passes this context as filter parameters to the register
        /// form.
        /// </summary>
        private void viewCRSRegister_DataRowValuesChanged(object sender, EventArgs e)
        {
            if (this.viewCRSRegister.CurrentDataRow == null)
            {
                this.viewCRSRegister.UIContext["KI"] = "-1";
            }
            else
            {
                this.viewCRSRegister.UIContext["KI"] = this.viewCRSRegister.CurrentDataRow["KI"].ToString();
                btnAddCRSRegister.Enabled = true;
            }
        }

        /// <summary>
        /// Acts only on a double click: it opens the mts.ui.crsRegister form, gives it the current
        /// UIContext as its filter and loads it.
        /// </summary>
        private void viewCRSRegister_GridRowClick(object sender, MouseEventArgs e)
        {
            if (this.viewCRSRegister.GridRowDoubleClicked)
            {
                UIControlForm control = globUIModuleP.showForm("mts.ui.crsRegister", true, false);
                control.FilterParameterValues.putAll(this.viewCRSRegister.UIContext);
                control.load();

            }
        }



        /// <summary>
        /// New holder rows get the account id from tablePool and -1 as cr_holder_id; the entity
        /// holder and holder TIN grids below follow the same pattern.
        /// </summary>
        private void viewCRSIndividualHolder_AddButtonClick(object sender, lib.events.StateEventArgs e)
        {
            if (viewCRSIndividualHolder.PostResult.user_perform == lib.events.PostResult.USR_ADD_BLANK_ROW)
            {
                viewCRSIndividualHolder.CurrentDataRow["client_acc_id"] = this.tablePool.getRowFieldValue("client_acc_id");
                viewCRSIndividualHolder.CurrentDataRow["cr_holder_id"] = "-1";
            }
        }

        /// <summary>
        /// p_cr_holder_id in UIContext follows the selected row, or is -1 with no selection. It is
        /// what the double-click handler hands to the mts.ui.crsHolder form.
        /// </summary>
        private void viewCRSIndividualHolder_DataRowValuesChanged(object sender, EventArgs e)
        {
            if (this.viewCRSIndividualHolder.CurrentDataRow == null)
            {
                this.viewCRSIndividualHolder.UIContext["p_cr_holder_id"] = "-1";
            }
            else
            {
                this.viewCRSIndividualHolder.UIContext["p_cr_holder_id"] = this.viewCRSIndividualHolder.CurrentDataRow["cr_holder_id"].ToString();
            }
        }

        private void viewCRSIndividualHolder_GridRowClick(object sender, MouseEventArgs e)
        {
            if (this.viewCRSIndividualHolder.GridRowDoubleClicked)
            {
                UIControlForm control = globUIModuleP.showForm("mts.ui.crsHolder", true, false);
                control.FilterParameterValues.putAll(this.viewCRSIndividualHolder.UIContext);
                control.load();


            }
        }

        private void viewCRSEntityHolder_AddButtonClick(object sender, lib.events.StateEventArgs e)
        {
            if (viewCRSEntityHolder.PostResult.user_perform == lib.events.PostResult.USR_ADD_BLANK_ROW)
            {
                viewCRSEntityHolder.CurrentDataRow["client_acc_id"] = this.tablePool.getRowFieldValue("client_acc_id");
                viewCRSEntityHolder.CurrentDataRow["cr_holder_id"] = "-1";
            }
        }

        private void viewCRSEntityHolder_GridRowClick(object sender, MouseEventArgs e)
        {
            if (this.viewCRSEntityHolder.GridRowDoubleClicked)
            {
                UIControlForm control = globUIModuleP.showForm("mts.ui.crsHolder", true, false);
                control.FilterParameterValues.putAll(this.viewCRSEntityHolder.UIContext);
                control.load();


            }
        }

        private void viewCRSEntityHolder_DataRowValuesChanged(object sender, EventArgs e)
        {
            if (this.viewCRSEntityHolder.CurrentDataRow == null)
            {
                this.viewCRSEntityHolder.UIContext["p_cr_holder_id"] = "-1";
            }
            else
            {
                this.viewCRSEntityHolder.UIContext["p_cr_holder_id"] = this.viewCRSEntityHolder.CurrentDataRow["cr_holder_id"].ToString();
            }
        }


        //TIN

        private void viewCRSHolderTin_AddButtonClick(object sender, lib.events.StateEventArgs e)
        {
            // Holder TIN rows are keyed by cr_holder_id like the holder grids and open the same
            // mts.ui.crsHolder form on double click.
            if (viewCRSHolderTin.PostResult.user_perform == lib.events.PostResult.USR_ADD_BLANK_ROW)
            {
                viewCRSHolderTin.CurrentDataRow["client_acc_id"] = this.tablePool.getRowFieldValue("client_acc_id");
                viewCRSHolderTin.CurrentDataRow["cr_holder_id"] = "-1";
            }
        }

        private void viewCRSHolderTin_GridRowClick(object sender, MouseEventArgs e)
        {
            if (this.viewCRSHolderTin.GridRowDoubleClicked)
            {
                UIControlForm control = globUIModuleP.showForm("mts.ui.crsHolder", true, false);
                control.FilterParameterValues.putAll(this.viewCRSHolderTin.UIContext);
                control.load();


            }
        }

        private void viewCRSHolderTin_DataRowValuesChanged(object sender, EventArgs e)
        {
            if (this.viewCRSHolderTin.CurrentDataRow == null)
            {
                this.viewCRSHolderTin.UIContext["p_cr_holder_id"] = "-1";
            }
            else
            {
                this.viewCRSHolderTin.UIContext["p_cr_holder_id"] = this.viewCRSHolderTin.CurrentDataRow["cr_holder_id"].ToString();
            }
        }



        /// <summary>
        /// Controlling person rows use cr_cp_id instead of cr_holder_id, with -1 for a new row, and
        /// open the mts.ui.crsCP form.
        /// </summary>
        private void viewCRSCP_AddButtonClick(object sender, lib.events.StateEventArgs e)
        {
            if (viewCRSCP.PostResult.user_perform == lib.events.PostResult.USR_ADD_BLANK_ROW)
            {
                viewCRSCP.CurrentDataRow["client_acc_id"] = this.tablePool.getRowFieldValue("client_acc_id");
                viewCRSCP.CurrentDataRow["cr_cp_id"] = "-1";
            }
        }

        private void viewCRSCP_DataRowValuesChanged(object sender, EventArgs e)
        {
            if (this.viewCRSCP.CurrentDataRow == null)
            {
                this.viewCRSCP.UIContext["p_cr_cp_id"] = "-1";
            }
            else
            {
                this.viewCRSCP.UIContext["p_cr_cp_id"] = this.viewCRSCP.CurrentDataRow["cr_cp_id"].ToString();
            }
        }

        private void viewCRSCP_GridRowClick(object sender, MouseEventArgs e)
        {
            if (this.viewCRSCP.GridRowDoubleClicked)
            {
                UIControlForm control = globUIModuleP.showForm("mts.ui.crsCP", true, false);
                control.FilterParameterValues.putAll(this.viewCRSCP.UIContext);
                control.load();


            }
        }

        //CP TIN

        private void viewCRSCPTin_AddButtonClick(object sender, lib.events.StateEventArgs e)
        {
            // The controlling person TIN grid uses the same cr_cp_id key and the same mts.ui.crsCP
            // form as viewCRSCP.
            if (viewCRSCPTin.PostResult.user_perform == lib.events.PostResult.USR_ADD_BLANK_ROW)
            {
                viewCRSCPTin.CurrentDataRow["client_acc_id"] = this.tablePool.getRowFieldValue("client_acc_id");
                viewCRSCPTin.CurrentDataRow["cr_cp_id"] = "-1";
            }
        }

        private void viewCRSCPTin_DataRowValuesChanged(object sender, EventArgs e)
        {
            if (this.viewCRSCPTin.CurrentDataRow == null)
            {
                this.viewCRSCPTin.UIContext["p_cr_cp_id"] = "-1";
            }
            else
            {
                this.viewCRSCPTin.UIContext["p_cr_cp_id"] = this.viewCRSCPTin.CurrentDataRow["cr_cp_id"].ToString();
            }
        }

        private void viewCRSCPTin_GridRowClick(object sender, MouseEventArgs e)
        {
            if (this.viewCRSCPTin.GridRowDoubleClicked)
            {
                UIControlForm control = globUIModuleP.showForm("mts.ui.crsCP", true, false);
                control.FilterParameterValues.putAll(this.viewCRSCPTin.UIContext);
                control.load();


            }
        }

        #region clientABaseAppend

        /// <summary>
        /// Each of the HK, SH and SZ rebate radios enables the start month combo when checked and
        /// disables it when unchecked, so the last radio event handled decides the combo's state.
        /// </summary>
        private void rb_rebate_hk_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_rebate_hk.Checked)
            { this.enableRebateControls(true); }
            else
            { this.enableRebateControls(false); }
        }

        private void rb_rebate_sh_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_rebate_sh.Checked)
            { this.enableRebateControls(true); }
            else
            { this.enableRebateControls(false); }
        }

        private void rb_rebate_sz_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_rebate_sz.Checked)
            { this.enableRebateControls(true); }
            else
            { this.enableRebateControls(false); }
        }

        /// <summary>
        /// Resets to the common client choice and disables the dealing limit percentage box through
        /// enableSpecialClientControls(false).
        /// </summary>
        private void clearSpecialClientControls()
        {
            this.rb_common.Checked = true;
            this.enableSpecialClientControls(false);

        }

        protected void enableSpecialClientControls(bool isEnabled)
        {
            txtDealingLimitByPercentage.Enabled = isEnabled;
        }

        /// <summary>
        /// Unchecks the HK rebate radio and then disables the start month combo explicitly, so the
        /// combo ends disabled even if the radio was already unchecked.
        /// </summary>
        private void clearRebateControls()
        {
            this.rb_rebate_hk.Checked = false;
            this.enableRebateControls(false);
        }

        protected void enableRebateControls(bool isEnabled)
        {
            cb_rebate_start_month_hk.Enabled = isEnabled;
        }

        #endregion

        protected virtual void txtKey_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns true only when this control sits on a form whose type full name contains mts.et;
        /// with no parent form it returns false.
        /// </summary>
        protected bool isETNetRec()
        {
            if (this.FindForm() != null && this.FindForm().GetType().FullName.Contains("mts.et"))
                return true;
            else
                return false;
        }

        private void cb_rebate_start_month_hk_Validated(object sender, EventArgs e)
        { }

        private void txtKey_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Account ids starting with IBIZ pass unchecked. Others are checked only when exactly
        /// ACC_LENGTH + 1 long and the check digit system parameter is Y. The last character must
        /// then equal MTSUtil.getCheckDigit of the first ACC_LENGTH characters. client_acc_id must
        /// not be null.
        /// </summary>
        private bool validateClientAccLastNumber(String client_acc_id)
        {
            ///client account mapping to check the check digit
            if (!client_acc_id.StartsWith("IBIZ"))
            {
                if ((client_acc_id.Length == MTSConst.ACC_LENGTH + 1) && "Y".Equals(sysparamList.getParamTypeFlagVal("SYSTEM_PARAM", "Client Acc Id Check digit", "Y")))
                {
                    // On a mismatch an alert is shown and false is returned; ids of any other
                    // length return true.
                    if (MTSUtil.getCheckDigit(client_acc_id.Substring(0, MTSConst.ACC_LENGTH)) != client_acc_id.Substring(MTSConst.ACC_LENGTH, 1))
                    {
                        this.ShowAlertMessage("Error", "You have inputted the wrong account number", "OK");
                        return false;
                    }
                }
            }

            return true;
        }


        private void cb_social_media_hk_CheckedChanged(object sender, EventArgs e)
        { }

        private void cb_rebate_start_month_hk_ValueChanged(object sender, EventArgs e)
        { }

        private void cbDisableAShares_CheckedChanged(object sender, EventArgs e)
        {


        }


        /// <summary>
        /// Returns false when no row is being edited; otherwise the account type text in cmbAccType
        /// decides through MTSUtil.isJointACAcctype.
        /// </summary>
        protected bool Is_joint_acc()
        {
            if (datasetControl.EditMasterRow == null) { return false; }

            String acc_type = this.cmbAccType.Text;
            if (MTSUtil.isJointACAcctype(acc_type)) { return true; }
            else { return false; }
        }

        /// <summary>
        /// Checks in order: no edit row or no citizenship rows gives false; any citizenship row
        /// whose residencyCode is not x gives true; no residency rows gives false; otherwise the
        /// account type text decides through MTSUtil.isCompanyName.
        /// </summary>
        protected bool Is_CompanyName()
        {
            if (datasetControl.EditMasterRow == null) { return false; }
            if (viewClientCountryOfCitizen.rowCount == 0) { return false; }

            foreach (DataRow row in viewClientCountryOfCitizen.DataTable.Rows)
            {
                if ((row != null) && !("x".Equals(row["residencyCode"].ToString()))) { return true; }
            }

            if (viewClientResidency.Rows.Count == 0) { return false; }
            String acc_type = this.cmbAccType.Text;
            if (MTSUtil.isCompanyName(this.cmbAccType.Text)) { return true; }
            else { return false; }
        }

        private void gridRemark_RecordUpdated(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Stores the part of the ratio text before the first hyphen, e.g. 25-50 stores 25; text
        /// without a hyphen is stored whole.
        /// </summary>
        private void btnRatio_Click(object sender, EventArgs e)
        {
            dtInsiderInfo.getCurrentDataRow()["ratio"] = cbRatio.Text.Split('-')[0];
        }

        private void btnUnblockEmail_Click(object sender, EventArgs e)
        {


        }

        #region License Management
        /// <summary>
        /// Ignores an empty selection and rejects, with an alert, a type already in dtLicense.
        /// Otherwise it appends a row with only license_type set, clears the combo and takes it out
        /// of validation again.
        /// </summary>
        private void btnAddLicense_Click(object sender, EventArgs e)
        {
            if (cboLicenseType.Value == null || cboLicenseType.Value.Equals(""))
                return;

            foreach (DataRow row in this.dtLicense.Rows)
            {
                if (row["license_type"].Equals(cboLicenseType.Value))
                {
                    this.ShowAlertMessage("Existed!", "License type already existed", "OK");
                    return;
                }
            }

            DataRow drow = dtLicense.NewRow();

            drow["license_type"] = this.cboLicenseType.Value;
            dtLicense.Rows.Add(drow);

            this.cboLicenseType.SelectedValue = "";

            cboLicenseType.ValidationGroup = "";
            cboLicenseType.ShowMandatoryIndicator = false;
        }

        /// <summary>
        /// Asks before removing the focused license row. Rows.Remove drops the row from the table
        /// rather than marking it Deleted, so the license string built at save no longer includes
        /// it.
        /// </summary>
        private void btnDeleteLicense_Click(object sender, EventArgs e)
        {
            if (gridLicense.GetFocusedDataRow() != null)
            {

                DialogResult result = MessageBox.Show("Delete selected license item?", "Delete", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    this.dtLicense.Rows.Remove(gridLicense.GetFocusedDataRow());
                }
            }

            // The combo is released from validation whether or not a row was removed.
            cboLicenseType.ValidationGroup = "";
            cboLicenseType.ShowMandatoryIndicator = false;

        }

        #endregion

        #endregion event

        /// <summary>
        /// Writes the combo text into the first row of provider_information; that table must exist
        /// and hold a row when the drop-down closes.
        /// </summary>
        private void uiCombo2_DropDownHide(object sender, ComboDropDownHideEventArgs e)
        {
            DataTable dt = datasetControl.DataSource.Tables["provider_information"];
            dt.Rows[0]["external_introducer"] = uiCombo2.Text;
        }

        /// <summary>
        /// Copies the provider name into serially_recruited_by of the first dealer row, and skips
        /// when the dealer table is missing or empty.
        /// </summary>
        protected virtual void uiTextBox2_Validated(object sender, EventArgs e)
        {
            DataTable dp = datasetControl.DataSource.Tables["dealer"];

            if (dp != null && dp.Rows.Count > 0)
            {
                dp.Rows[0]["serially_recruited_by"] = txt_pvdname.Text;
            }
        }

        private void de()
        {
        }
    }
} // namespace mts.ui
