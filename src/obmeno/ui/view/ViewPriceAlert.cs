/*
 * Edits one price alert as a form view. initializeUI links the exchange and currency lookups and
 * loads the language combo. The register handler checks the entries, builds one DapperDO row from
 * the controls plus the view's RadryApp, cAccId and alertAccountType fields, and calls update. The
 * delete handler sends a deleted row keyed by exchange, currency and IPO code. The register (on
 * success), delete and refresh handlers each end by closing the nearest enclosing Form with
 * DialogResult.OK, so whoever opened the dialog decides whether to reload.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using lib;
using lib.ui;
using lib.ui.events;
using lib.ui.form;
using mts.model;

namespace obmeno.ui.view
{
    partial class ViewPriceAlert : UIFunctionFormView
    {
        public ViewPriceAlert()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the view to the container first means disposing the container also disposes this
        /// view.
        /// </summary>
        public ViewPriceAlert(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// The component container is released only on an explicit dispose, not on the finalizer
        /// path where disposing is false.
        /// </summary>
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
        }
        #endregion

        public override void initializeUI()
        {
            // The exchange and currency lookups are linked both ways, so each one constrains the
            // other.
            txtExchange.init("EXCHANGE", txtCcy);
            txtCcy.init("DORMELIA_CCY", txtExchange);
            // The deposit and withdraw currency lookups have no linked partner, so neither narrows
            // any other list.
            txtDepositCcy.init("DORMELIA_CCY", null);
            txtWithdrawCcy.init("DORMELIA_CCY", null);
            // Deposit and withdraw currency start preselected through "ccy2".
            txtDepositCcy.selectValueBy("ccy2");
            txtWithdrawCcy.selectValueBy("ccy2");
            // Every exchange change runs txtExchange_LookupValueChanged, which narrows or clears
            // the currency-related fields.
            txtExchange.addLookupValueChangedListener(new WeakLookupValueChangedListener(txtExchange_LookupValueChanged));

            cbLangCode.Initialize("LANGUAGE_CODE", "LANGUAGE_CODE", "NOTATION");
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure wins: it shows a warning, moves focus
        /// to the offending control and returns with nothing saved.
        /// </summary>
        private void btRegister_Click(object sender, EventArgs e)
        {
            // A failed form validation returns before the confirmation dialog is even shown.
            if (Global.validate(this) == false)
            {
                return;
            }
            // The save runs only when the answer is Yes, as in the delete handler.
            if (Global.confirm("message.confirm.save") == DialogResult.Yes)
            {
                if (!cbExch.Checked)
                {
                    UiFunc.showWarningMsg("message.alert.empty.exchange");
                    cbExch.Focus();
                    return;
                }

                // A missing alert item moves focus to the IPO code box, not to the tick box
                // itself.
                if (!cbItem.Checked)
                {
                    UiFunc.showWarningMsg("message.alert.empty.alert.item");
                    ipoCode.Focus();
                    return;
                }
                // At least one of the five alert conditions must be ticked.
                if (cbIsUp.Checked == false && cbIsDown.Checked == false && cbIsPrice.Checked == false &&
                    cbVolWkUp.Checked == false && cbVolWkDown.Checked == false)
                {
                    UiFunc.showWarningMsg("message.alert.empty.alert.condition");
                    cbIsUp.Focus();
                    return;
                }
               
                // A ticked price or volume condition needs a non-zero value, since zero is treated
                // as "not entered".
                if (cbIsPrice.Checked == true && numPrice.Value == 0)
                {
                    UiFunc.showWarningMsg("message.alert.empty.price");
                    numPrice.Focus();
                    return;
                }
                if (cbVolWkUp.Checked == true && (numVolWkUp.Value == 0))
                {
                    UiFunc.showWarningMsg("message.alert.empty.percentage");
                    numVolWkUp.Focus();
                    return;
                }

                if (cbVolWkDown.Checked == true && (numVolWkDown.Value == 0))
                {
                    UiFunc.showWarningMsg("message.alert.empty.percentage");
                    numVolWkDown.Focus();
                    return;
                }               
              
                // RadryApp selects the balance checks. "1" requires the deposit fields, "2" the
                // withdraw fields, and "3" requires both.
                if (RadryApp == "1")
                {
                    // Within a mode the order is odd-lot tick, odd-lot amount, currency tick, then
                    // currency amount. A RadryApp value other than "1", "2" or "3" skips every
                    // balance check.
                    if (!cbDepOdd.Checked)
                    {
                        UiFunc.showWarningMsg("message.alert.empty.ccy1");
                        cbDepOdd.Focus();
                        return;
                    }

                    if ((bdDepositOdd.value == 0))
                    {
                        UiFunc.showWarningMsg("message.alert.empty.odd");
                        bdDepositOdd.Focus();
                        return;
                    }

                    if (!cbDepCcy.Checked)
                    {
                        UiFunc.showWarningMsg("message.alert.empty.ccy2");
                        cbDepCcy.Focus();
                        return;
                    }

                    if ((numDepositCcy.value == 0))
                    {
                        UiFunc.showWarningMsg("message.alert.empty.balance");
                        numDepositCcy.Focus();
                        return;
                    }
                }

                if (RadryApp == "2")
                {
                    if (!cbWithdrawCcy.Checked)
                    {
                        UiFunc.showWarningMsg("message.alert.empty.ccy2");
                        cbWithdrawCcy.Focus();
                        return;
                    }

                    if ((numWithdrawCcy.value == 0))
                    {
                        UiFunc.showWarningMsg("message.alert.empty.balance");
                        numWithdrawCcy.Focus();
                        return;
                    }

                }

                // Mode "3" repeats the mode "1" checks and then the mode "2" checks, so deposit
                // problems are reported before withdraw problems.
                if (RadryApp == "3")
                {
                    if (!cbDepOdd.Checked)
                    {
                        UiFunc.showWarningMsg("message.alert.empty.ccy1");
                        cbDepOdd.Focus();
                        return;
                    }

                    if ((bdDepositOdd.value == 0))
                    {
                        UiFunc.showWarningMsg("message.alert.empty.odd");
                        bdDepositOdd.Focus();
                        return;
                    }

                    if (!cbDepCcy.Checked)
                    {
                        UiFunc.showWarningMsg("message.alert.empty.ccy2");
                        cbDepCcy.Focus();
                        return;
                    }

                    if ((numDepositCcy.value == 0))
                    {
                        UiFunc.showWarningMsg("message.alert.empty.balance");
                        numDepositCcy.Focus();
                        return;
                    }

                    if (!cbWithdrawCcy.Checked)
                    {
                        UiFunc.showWarningMsg("message.alert.empty.ccy2");
                        cbWithdrawCcy.Focus();
                        return;
                    }

                    if ((numWithdrawCcy.value == 0))
                    {
                        UiFunc.showWarningMsg("message.alert.empty.balance");
                        numWithdrawCcy.Focus();
                        return;
                    }
                }


                // The row is left in the Added state, unlike the delete handler, so update treats
                // it as a new record.
                DapperDO paramDO = new DapperDO();
                DataRow row = paramDO.addNew();
                row["exchange"] = txtExchange.getString();
                row["ccy"] = txtCcy.getString();
                row["ipo_code"] = ipoCode.Text;
                row["ipo_name"] = ipoName.Text;

                // Each alert condition is stored as a "Y" or "N" flag.
                row["is_up"] = cbIsUp.Checked ? "Y" : "N";
                row["is_down"] = cbIsDown.Checked ? "Y" : "N";
                row["is_price"] = cbIsPrice.Checked ? "Y" : "N";
                row["is_change_vol_percent_up"] = cbVolWkUp.Checked ? "Y" : "N";
                row["is_change_vol_percent_down"] = cbVolWkDown.Checked ? "Y" : "N";


                string is_dep = "N";

                // Deposit and withdraw columns are written only for the modes that validated them.
                // Otherwise the columns are left unset, and is_dep / is_withdraw stay "N".
                if (RadryApp == "1" || RadryApp == "3")
                {
                    // Because modes "1" and "3" already required both deposit ticks, is_dep always
                    // ends up "Y" whenever those modes reach this point.
                    if (cbDepOdd.Checked || cbDepCcy.Checked)
                    {
                        is_dep = "Y";
                    }
                    row["dep_odd"] = cbDepOdd.Checked ? "Y" : "N";
                    row["dep_ccy"] = cbDepCcy.Checked ? "Y" : "N";
                }
                row["is_dep"] = is_dep;

                string is_withdraw = "N";

                if (RadryApp == "2" || RadryApp == "3")
                {
                    // Likewise, mode "2" or "3" has already required the withdraw tick, so
                    // is_withdraw is "Y" in those modes.
                    if (cbWithdrawCcy.Checked)
                    {
                        is_withdraw = "Y";
                    }

                    row["withdraw_ccy"] = cbWithdrawCcy.Checked ? "Y" : "N";
                }
                row["is_withdraw"] = is_withdraw;


                // A new alert always starts as not yet emailed.
                row["email_sent"] = "N";
                // These three values come from the view's own fields, not from any control on the
                // form.
                row["cacc_id"] = cAccId;
                row["alert_account_type"] = alertAccountType;
                row["radry_app"] = RadryApp;
                // With no language selected, lang_code is left empty.
                object langCode = cbLangCode.GetSelectedValue();
                row["lang_code"] = langCode == null ? (object)DBNull.Value : langCode.ToString();
                // The price is written as a number, but the two volume percentages are written as
                // the controls' text.
                row["price"] = numPrice.value;
                row["change_vol_percent_up"] = numVolWkUp.Text;
                row["change_vol_percent_down"] = numVolWkDown.Text;


                // Amounts are written only for the modes whose checks passed, matching the flag
                // columns above.
                if (RadryApp == "1" || RadryApp == "3")
                {
                    row["dep_odd_amt"] = bdDepositOdd.value;
                    row["dep_ccy_amt"] = numDepositCcy.value;
                }
                if (RadryApp == "2" || RadryApp == "3")
                {
                    row["withdraw_ccy_amt"] = numWithdrawCcy.value;
                }

                // The dialog is closed only after the update call returns.
                paramDO.update();

                // The loop walks up the parent chain to the first Form, sets OK and closes it. If
                // no Form encloses the view, nothing closes.
                Control parent = this.Parent;

                while (parent != null)
                {
                    if (parent is Form)
                    {
                        Form dlg = parent as Form;
                        dlg.DialogResult = DialogResult.OK;
                        dlg.Close();
                        break;
                    }

                    parent = parent.Parent;
                }
            }
        }

        /// <summary>
        /// Delete needs no validation, only confirmation, and identifies the alert by exchange,
        /// currency and IPO code alone.
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            if (Global.confirm("K62128") == DialogResult.Yes)
            {
                DapperDO paramDO = new DapperDO();
                DataRow row = paramDO.addNew();
                row["exchange"] = txtExchange.getString();
                row["ccy"] = txtCcy.getString();
                row["ipo_code"] = ipoCode.Text;

                // AcceptChanges turns the new row into an unchanged existing one, so Delete marks
                // it Deleted. The update then sends a delete keyed by exchange, ccy and ipo_code
                // instead of an insert.
                row.AcceptChanges();
                row.Delete();
                paramDO.update();

                // The completion message is shown after the update call and before the dialog
                // closes.
                Global.alert("E99951");

                Control parent = this.Parent;

                while (parent != null)
                {
                    if (parent is Form)
                    {
                        Form dlg = parent as Form;
                        dlg.DialogResult = DialogResult.OK;
                        dlg.Close();
                        break;
                    }

                    parent = parent.Parent;
                }
            }

        }

        /// <summary>
        /// Refresh only closes the host dialog with OK, leaving the caller to reload.
        /// </summary>
        private void tbRefresh_ActionPerformed(object sender, EventArgs e)
        {
            // This is the same walk up to the enclosing Form used by the register and delete
            // handlers.
            Control parent = this.Parent;

            while (parent != null)
            {
                if (parent is Form)
                {
                    Form dlg = parent as Form;
                    dlg.DialogResult = DialogResult.OK;
                    dlg.Close();
                    break;
                }

                parent = parent.Parent;
            }


        }

        private void txtExchange_LookupValueChanged(object sender, LookupValueChangedEventArgs e)
        {
            // Despite its name, ccy holds the new exchange value. A value that is not a string
            // becomes null and is treated as a cleared exchange.
            string ccy = e.Value as string;

            // Clearing the exchange also clears the deposit odd-lot tick and the deposit currency.
            if (string.IsNullOrEmpty(ccy))
            {
                cbDepOdd.Checked = false;
                txtDepositCcy.clear();
                return;
            }

            // Single quotes are doubled so the value stays a single SQL string literal. Because
            // the condition is appended, each change adds another clause.
            txtCcy.appendCondition(" and exchange = '" + ccy.Replace("'", "''") + "' ");
            // The reload comes after the condition is appended, so the currency list is refetched
            // with the new exchange filter.
            txtCcy.reload();
        }


    }
}
