/*
 * Extends ViewOrderInputAll with account, staff and product labels and an optional assessment
 * message. resetScreen and the account and product validators refresh labels through order_helper
 * and hit_helper. sendOrderBefore adjusts the outgoing OrderInputInfo, and when
 * IsSendAssessmentEnabled is true, sendOrderAfter calls SendAssessmentForm with the new order id.
 * SendAssessmentForm fills a message template from the current inputs, hands it to
 * branch_helper.formPreview and logs the send. setOrder copies the first row of an existing order
 * into the input controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using lib.ui.bean;
using lib.ui.bean.listener;
using lib.ui.bean.table;

using lib.ui;
using lib.ui.form;
using lib.ui.controls;
using lib.ui.control;
using lib.ui.events;

using lib.common;
using lib.info;

using lib.util;
using lib.util.filter;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

using obmeno.order;
using obmeno.control;
using obmeno.ui.events; 

namespace obmeno.ui
{
    public class ViewOrderInputSolicitied : ViewOrderInputAll
    {
        public ViewOrderInputSolicitied()
            : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
        }

        public override void initializeUI()
        {
            base.initializeUI();
        }

        /// <summary>
        /// After the base reset, the account from the data table becomes Globals.CACC and the
        /// account labels are rebuilt. The reference number is cleared, the security ID is resolved
        /// if a product is set, and the fund label is refilled.
        /// </summary>
        public override void resetScreen()
        {
            base.resetScreen();
            OrderValue ov = getDataTableValue();
            Globals.CACC = ov.Cacc;
            // Calls the validation handler directly with a fresh CancelEventArgs so the labels
            // follow the reset. Its Cancel flag is not read afterwards.
            txtCacc_Validating(this, new System.ComponentModel.CancelEventArgs());

            this.txtRefNo.Text = "";

            if(txtProduct.Text != "") setSecurityID(getDataTableValue().Product);

            //Insert description for RO.
            DataRow l_row = order_helper.retrieveProductFromProductCode(currentInput.fund);
            // When the fund lookup finds a row, lblRO shows the fund code, " | " and the product
            // description.
            if (l_row != null)
            {
                String fund_desc = l_row["product_desc"].ToString();
                lblRO.Text =currentInput.fund + " | " + fund_desc;
            }
        }

        private void debugOut(object a_msg, params object[] a_param)
        {
            handler.debugOut(AppConfig.getInt("App.Debug", 5), "mts.ui.ViewOrderInputSolicitied", a_msg, a_param);
        }

        protected obmeno.ui.events.TxtCAccValidating txtCacc_ValidatingDelegate = null;

        /// <summary>
        /// Refreshes the account-related labels: base validation, the lookup field, then the sales
        /// code chain and the inputter holding info from the client account row.
        /// </summary>
        private void txtCacc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Returns before the base validation when no client account is set.
            if (currentInput.client_acc == null) return;
           
            base.txtCacc_Validating(sender, e);

            setLookupField();

            DataRow l_client_acc = order_helper.retrieveClientAccFromAccCode(currentInput.client_acc);

            // An account code with no matching row leaves the labels as they were.
            if (l_client_acc == null) return;


            String drop_copy_user_code = l_client_acc["drop_copy_user_tran_code"].ToString();
            String inputter_user_code = l_client_acc["inputter_user_code"].ToString();

            // The sales code text defaults to the translation of the first userList065 item. It is
            // replaced by the named entry when currentInput.user is set.
            lblSalesCode.Text = userList065.Items[0].Translation;
            if (!string.IsNullOrEmpty(currentInput.user))
                lblSalesCode.Text = userList065.getComboValueName(currentInput.user);

            // The text is split on ';' and read from the end: "A;B;C" gives staff C, fa1 B and
            // manager A. With a single part only staff changes, and fa1 and manager keep their
            // earlier values.
            users = lblSalesCode.Text.Split(';');
            if (users.Length > 0) staff = users[users.Length - 1];

            if (users.Length > 1) fa1 = users[users.Length - 2];

            if (users.Length > 2) manager = users[users.Length - 3];

            lblInputter.Text = hit_helper.retrieveHoldingInfoFromUserCode(inputter_user_code);
        }

        private void txtProduct_Validated(object sender, EventArgs e)
        {
            // The security ID is mapped automatically only when DualSecurityID is off and
            // AutoMapSecurityID is on.
            if (!Globals.DualSecurityID && Globals.AutoMapSecurityID) setSecurityID(getDataTableValue().Product);

            if (AppConfig.getBoolean("Order.EnquiryReferencePrice"))
            {
                InputHelper inputHelper = new InputHelper();
                inputHelper.displayReferencePrice(txtProduct.Text.Trim());
            }
            // The account limit and fund position are refreshed on every product validation,
            // whatever the two settings above are.
            clientAccLimitAndFundPosition(getClient_acc());
        }

        /// <summary>
        /// Sets the label text from the buy radio button: checked gives "Requested to Buy:",
        /// otherwise "Requested to Sell:".
        /// </summary>
        private void setLabelColor(Label a_label)
        {
            if (radioBUY.Checked)
            {
                a_label.Text = "Requested to Buy:";
            }
            else
            {
                a_label.Text = "Requested to Sell:";
            }
        }
     
        #region Send Order Delegate
        /// <summary>
        /// Runs before the order is sent. It sets the label, copies productCcy into the input and,
        /// with the assessment form on, sets the status pair.
        /// </summary>
        protected override void sendOrderBefore(OrderInputInfo a_info)
        {
            setLabelColor(lblRequestedToBuy);

            a_info.ccy = productCcy;

            // check if assessment form is enabled, then set input status
            bool sendAssessment = IsSendAssessmentEnabled;
            if (sendAssessment)
            {
                a_info.status = order.OrderInputHelper.INPUT_STATUS_UNASSIGNED;
                a_info.dest_status = order.OrderInputHelper.INPUT_STATUS_USER_INPUT;
            }

            // append to reference-no
            if (AppConfig.getBoolean("App.Order.AppendBuySellToReference"))
            {
                // A bs_flag of "B" appends " BUY", and any other flag appends " SELL". For
                // example, reference "R1" becomes "R1 SELL".
                a_info.ref_no += (a_info.bs_flag.Equals("B") ? " BUY" : " SELL");
            }
        }

        protected override void sendOrderAfter(OrderInputInfo a_input_info, OrderReturnInfo a_info)
        {
            debugOut("a_info.order_id", a_info.order_id);
            // The base handling runs first. The assessment form is sent afterwards for the order
            // id returned by the send.
            base.sendOrderAfter(a_input_info, a_info);
            bool sendAssessment = IsSendAssessmentEnabled;
            if (sendAssessment)
            {
                SendAssessmentForm(a_info.order_id);
            }
        }

        private void txtProduct_LookupValueChanging(object sender, LookupValueChangingEventArgs e)
        {
            // Each product lookup change is passed to sharesNominalValidation.
            sharesNominalValidation(sender, e);
        }
        #endregion
        #region set value
        public void setOrder(DSOrders a_order)
        {
            setValue(a_order);
        }

        /// <summary>
        /// Copies order fields from the first reusable row into the input controls.
        /// initFundIncentiveOptions(false) runs in every case.
        /// </summary>
        private void setValue(DSOrders a_order)
        {
            // for batch close, batch close failed, order replun only
            DataRow l_input_row = a_order.reusable.getFirst();
            String l_status = l_input_row["status"].ToString();
            // Controls are filled only when mapEnquiredOrderView, given this function code and the
            // row's status, returns a different function code. When it maps back to this view, the
            // inputs are left unchanged.
            if (!FunctionCode.mapEnquiredOrderView(this.functionCode, l_status).Equals(functionCode))
            {
                multiTypeDropdownControl.setValue(l_input_row["bo_order_type"]);
                timeInForceDropdownControl.setValue(l_input_row["term"]);
                currDropdownControl.setValue(l_input_row["ccy"]);
                currencyTextControl.setValue(l_input_row["ccy"]);
                marketDropdownControl.setValue(l_input_row["market_code"].ToString());
                productTextControl.setValue(l_input_row["product_id"]);

                setProductLookupValues(l_input_row["order_id"].ToString());
                DataRow l_row = order_helper.retrieveProductFromProductCode(l_input_row["product_id"].ToString());
                if (l_row != null)
                {
                    // When the product is found, the label shows "Security Code:", a newline, then
                    // the security code and description separated by a comma.
                    lblSecurityCode.Text = "Security Code:" + Environment.NewLine + l_row["security_code"].ToString()
                        + ", " + l_row["product_desc"].ToString();
                }

                qtyTextControl.setValue(l_input_row["qty"]);
                // Turns risk consideration off and disables its button, then recalculates the
                // subtotal from the loaded quantity.
                setConsiderRisk(false);
                EnableButtonConsiderRisk(false);
                setSubTotalAmount();
            }
            initFundIncentiveOptions(false);
        }
        #endregion

        /// <summary>
        /// Sends the assessment form for openPendingOrderID only when the current input is
        /// unassigned and validation passes. Then, if AdjustGrid is set, it moves the enquiry view
        /// to ViewOrderEnquiryPosition and reloads it.
        /// </summary>
        private void btnSendForm_Click(object sender, EventArgs e)
        {
            CloseGridOnClick();
            if (currentInput.status.Equals(OrderHelper.INPUT_STATUS_UNASSIGNED))
            {
                if (validateAssessmentForm())
                {
                    SendAssessmentForm(openPendingOrderID);
                }
            }
            if (AdjustGrid)
            {
                viewOrderEnquiry.setLocation(new Point(0, ViewOrderEnquiryPosition));
                viewOrderEnquiry.reloadDisplay();
            }
        }

        private bool validateAssessmentForm()
        {
            return true;
        }

        #region Send by email / sms

        /// <summary>
        /// Builds the assessment message. It reads price, quantity and side from the controls,
        /// picks the channel and destination, and replaces the %…% placeholders in the localized
        /// template. It then passes the result to formPreview and writes a log entry.
        /// </summary>
        private void SendAssessmentForm(String a_order_id)
        {
            String l_filename;
            String l_template_name;
            String l_destination;
            String l_client_acc_id = currentInput.client_acc;
            String l_product_id = currentInput.product;
            String l_message_type = SendMessageHandler.MESSAGE_TYPE_NONE;
            String l_form_id = newFormId();
            bool l_sent = false;

            // decimal.Parse throws FormatException when the amount or quantity text is not a
            // number, so nothing is previewed or logged.
            decimal price = decimal.Parse(AmountTextControl.Text);
            decimal qty = decimal.Parse(qtyTextControl.Text);
            String a_bs_flag = radioBUY.Checked ? "B" : "S";
           
            ReportParam l_report_param = loadReportParamFromTicket(l_form_id);
            l_report_param.setReportFormat(ReportParam.DEFAULT_REPORT_FORMAT);
            ReportData l_report_data = getReportData(l_report_param, string.Empty);
            
            l_report_param.setClientAccId(l_client_acc_id);
            l_filename = l_report_data.getPrintFileName();

            // Email takes priority over SMS. With neither set, the message type stays NONE and the
            // destination stays Globals.DropCopyReportTo.
            l_destination = Globals.DropCopyReportTo;
            if (!String.IsNullOrEmpty(Globals.EmailTo))
            {
                l_message_type = SendMessageHandler.MESSAGE_TYPE_EMAIL;
                l_destination = Globals.EmailTo;
                // The non-empty check guarantees a length of at least 1, so Substring always drops
                // exactly the last character.
                l_destination = l_destination.Substring(0, l_destination.Length - 1);
            }
            else if (!String.IsNullOrEmpty(Globals.SmsTo))
            {
                l_message_type = SendMessageHandler.MESSAGE_TYPE_SMS;
                l_destination = Globals.SmsTo;
                l_destination = l_destination.Substring(0, l_destination.Length - 1);
            }

            l_template_name = toLanguageFormat(AppConfig.get("EmailSMSAssessment.Templates"), Globals.Locale);
            l_template_name = l_template_name.Replace("%year%", DateTime.Now.Year.ToString());
            // "d2" pads the month to two digits, so March becomes "03".
            l_template_name = l_template_name.Replace("%month%", DateTime.Now.Month.ToString("d2"));

            DateTime l_trade_date = DateTime.Parse(Globals.BusinessDate);
            String l_trade_date_formatted = l_trade_date.ToString("yyyyMMdd");

            DateTime systemTime = DateTime.Parse(Globals.SystemTime);
            String hhmmss = systemTime.ToString("HHmmss");

            DataRow l_row = order_helper.retrieveProductFromProductCode(productIDTextControl.Text);
            String security_code = l_row["security_code"].ToString();

            l_template_name = l_template_name.Replace("%securitycode%", security_code);
            l_template_name = l_template_name.Replace("%productid%", l_product_id);
            // "#.###" keeps up to three decimals and no leading zero: 12.5 gives "12.5" and 0.25
            // gives ".25". "#" prints the quantity without decimals, and a quantity of 0 gives an
            // empty string.
            l_template_name = l_template_name.Replace("%price%", price.ToString("#.###"));
            l_template_name = l_template_name.Replace("%bsflag%", a_bs_flag);
            l_template_name = l_template_name.Replace("%qty%", qty.ToString("#"));
            l_template_name = l_template_name.Replace("%orderid%", a_order_id);
            // The order date placeholder takes the form yyyyMMdd-HHmmss, built from the business
            // date and the system time.
            l_template_name = l_template_name.Replace("%orderdate%", l_trade_date_formatted + "-" + hhmmss);
            l_template_name = replaceUserCode(l_template_name);
            

            string client_name = hit_helper.retrieveClientNameFromClientAccID(l_row["client_acc_id"].ToString());
            string message_body = l_template_name;
            FormPreviewDelegate formPreview = new FormPreviewDelegate(branch_helper.formPreview);

            // The batch file name is the print file name, an underscore, the trade date followed
            // by "000000", a dot and the BATCH extension constant.
            string batch_datetime = l_trade_date_formatted+"000000";
            string l_batch_file = l_filename + "_" + batch_datetime + "." + videoreport.CommonReportOption.BATCH;
            string message_subject = l_message_type;
            // formPreview gets the message type as subject and the filled template as body.
            // l_destination only reaches the log call.
            formPreview(l_filename, client_name, message_subject, message_body, l_batch_file);
            SaveSendFormLog(l_form_id, l_client_acc_id, a_order_id, l_product_id, price, qty, a_bs_flag, l_destination, l_batch_file, "");
        }
        #endregion
        #region Send Log
        private void SaveSendFormLog(String a_form_id, String a_client_acc_id, String a_order_id, String a_product_id, decimal price, decimal qty, String a_bs_flag, String a_destination, String a_filename, String a_status)
        {
            debugOut("TODO save log to table");
        }
        #endregion
        #region Generate Form

        private string newFormId()
        {
            // Each form gets a new id from IDGenerator. This id is passed both to the report
            // parameters and to the log.
            return IDGenerator.generateID();
        }
        
        public ReportParam loadReportParamFromTicket(String l_form_id)
        {
            ReportParam report_param = null;
            return report_param;
        }

        public ReportData getReportData(ReportParam a_report_param, String a_filename)
        {
            ReportData r_report_data = null;
            return r_report_data;
        }

        /// <summary>
        /// When Order.EnableOverRisk is on and the box is unchecked, the send button is enabled and
        /// the send handler runs at once.
        /// </summary>
        private void chkConsiderRisk_CheckedChanged(object sender, EventArgs e)
        {
            bool l_enabled = AppConfig.getBoolean("Order.EnableOverRisk") && !chkConsiderRisk.Checked;
            MessageBox.Show("l_enabled=" +l_enabled);
            if (l_enabled)
            {
                MessageBox.Show("true");
                btnSendForm.Enabled = true;
                btnSendForm_Click(sender, e);
            }
        }
        #endregion
    }
}
