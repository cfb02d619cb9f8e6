/*
 * Lists client accounts in a checkbox grid and switches their SW-CR activation in one batch
 * request, identifying accounts by client code. Every search first resets the mode to 0 and passes
 * empty ID bounds to retrieve; a failed search clears the form, and a successful one moves to the
 * first row. Each ticked row is confirmed on its own, and the kept rows are sent as user code plus
 * current activation flag. The grid is then reloaded through the same search. The AE and user
 * pickers fill the range fields, and the mode combo toggles the extra fields and the account-range
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using lib.ui.form;
using lib.ui.control;
using System.ComponentModel;
using lib.core;
using lib.ui;
using Dapfor.Net.Ui;
using lib.util;
using System.Collections;
using System.Windows.Forms;
using lib.ui._base;
using Dapfor.Net;
using Dapfor.Net.Editors;
using lib.ui.dialog;
using System.Text.RegularExpressions;
using esb.ui.control._core;

namespace obmeno.ui.view
{
    public partial class ViewBatchActivateSWTokenUserByClient : UIFunctionFormView
    {
        /// <summary>
        /// Row model with a checkbox-edited Active flag and a Tradable flag; the constructor sets
        /// Active to false.
        /// </summary>
        public class Product
        {
            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool Active { get; set; }
            public bool Tradable { get; set; }

            public Product()
            {
                Active = false;
            }
        }

        /// <summary>
        /// One grid row per client account. The grid uses action as the selection box; the other
        /// fields hold the data filled in from the search.
        /// </summary>
        public class ClientRowFeeder : UIGrid2DataRowAccessor
        {
            /// <summary>
            /// Written by the select-all and deselect-all buttons; initializeUI captions it Select.
            /// </summary>
            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool action { get; set; }

            /// <summary>
            /// Client code, which is shown in the per-row prompts and sent as user_code in the
            /// batch payload.
            /// </summary>
            public String user_code { get; set; }

            public String source_name { get; set; }

            public String source_email { get; set; }

            public String source_mobile { get; set; }

            public String ae_code { get; set; }

            public String acc_type { get; set; }

            public String status { get; set; }

            public String auth_mode { get; set; }

            public String client_group { get; set; }

            public String open_date { get; set; }

            public String source_date_of_birth { get; set; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool enable_internet_trading { get; set; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool enable_mobile_trading { get; set; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool enable_mango_trading { get; set; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool enable_gts_lite { get; set; }

            /// <summary>
            /// Current activation state; it picks the prompt wording and is sent as "1" or "0".
            /// </summary>
            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool swtoken_activate { get; set; }

            public String swtoken_activation_date { get; set; }

            public String swtoken_activate_expiry_date { get; set; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool swtoken_reg_otp_via_sms { get; set; }

            /// <summary>
            /// Mask column; the caption key in initializeUI uses this property name.
            /// </summary>
            public String token_user_mask { get; set; }
        }

        public ViewBatchActivateSWTokenUserByClient()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions are keyed by property name, so each key must match a ClientRowFeeder property.
        /// The Select caption is also tested in gridClientAcc_CellClicked, so changing its text
        /// breaks that check. Format runs only after every caption is set.
        /// </summary>
        public override void initializeUI()
        {
            clientAccGrid.RootTable.Columns["action"].Caption = "Select";
            clientAccGrid.RootTable.Columns["user_code"].Caption = "Client Code";
            clientAccGrid.RootTable.Columns["source_name"].Caption = "Name";
            clientAccGrid.RootTable.Columns["source_email"].Caption = "Email";
            clientAccGrid.RootTable.Columns["source_mobile"].Caption = "Telephone No.";
            clientAccGrid.RootTable.Columns["ae_code"].Caption = "AE Code";
            clientAccGrid.RootTable.Columns["acc_type"].Caption = "Account Type";
            clientAccGrid.RootTable.Columns["status"].Caption = "Status";
            clientAccGrid.RootTable.Columns["auth_mode"].Caption = "Auth Mode";
            clientAccGrid.RootTable.Columns["client_group"].Caption = "Client Group";
            clientAccGrid.RootTable.Columns["open_date"].Caption = "Open date";
            clientAccGrid.RootTable.Columns["source_date_of_birth"].Caption = "Date of Birth";
            clientAccGrid.RootTable.Columns["enable_internet_trading"].Caption = "eTrade";
            clientAccGrid.RootTable.Columns["enable_mobile_trading"].Caption = "Mobile Trx";
            clientAccGrid.RootTable.Columns["enable_mango_trading"].Caption = "Mango";
            clientAccGrid.RootTable.Columns["enable_gts_lite"].Caption = "iT14";
            clientAccGrid.RootTable.Columns["swtoken_activate"].Caption = "SW-CR Atv";
            clientAccGrid.RootTable.Columns["swtoken_activation_date"].Caption = "Atv Date";
            clientAccGrid.RootTable.Columns["swtoken_activate_expiry_date"].Caption = "Expired Date";
            clientAccGrid.RootTable.Columns["swtoken_reg_otp_via_sms"].Caption = "Recv SW-CR by SMS";
            clientAccGrid.RootTable.Columns["token_user_mask"].Caption = "Account Mask";
            

            clientAccGrid.Format();

            toolTip1.SetToolTip(this.btSelectAll, "Select all Client Account");
            toolTip1.SetToolTip(this.btDeselectAll, "Deselect all Client Account");
            toolTip1.SetToolTip(this.btBatchActive, "Batch Activation/Deactivation");

        }


        #region client Acc Functions

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The mode is forced to 0 before each search, so the mode-dependent fields play no
            // part here.
            cmbMode.SelectedIndex = 0;

            // Only the date and account ranges are used, and both ID bounds are sent empty. When
            // retrieve returns false, btnClear_Click resets everything and the method returns
            // without moving to a row.
            if (retrieve(dteFromDate.Text, dteToDate.Text, txt_accFrom.Text, txt_accTo.Text, "", "") == false)
            {
                //Reset
                btnClear_Click(sender, e);
                return;
            }

            clientAccGrid.moveFirst();
        }

        private void gridClientAcc_CellClicked(object sender, GridCellEventArgs e)
        {
            // The match is on caption text, so only the Select column triggers the jump to the
            // first row and tab index 3.
            if (e.Column.Caption == "Select")
            {
                clientAccGrid.moveFirst();

                uiTabControl1.SelectedIndex = 3;
            }
        }

        public void AddDataObjectToGrid()
        {
            // A negative Row means there is no current row, so the method stops after the prompt.
            if (this.clientAccGrid.Row < 0)
            {
                MyAppVar.app.showMessageDialog("Please select a record to inquire");
                return;
            }

            // Loads product detail for index 0, then shows tab index 3, the same tab that a Select
            // cell click opens.
            this.getProductUI(0);
            
            uiTabControl1.SelectedIndex = 3;
        }

        private void uiButton3_Click(object sender, EventArgs e)
        {
            AddDataObjectToGrid();
        }

        private void btSelectAll_Click(object sender, EventArgs e)
        {
            // Sets action on every row object and writes it through the grid's SetValue;
            // updateGrid redraws once after the loop.
            foreach (ClientRowFeeder row in clientAccGrid.getDataRows<ClientRowFeeder>())
            {
                row.action = true;
                clientAccGrid.SetValue("action", true);
            }
            clientAccGrid.updateGrid();
        }

        private void btDeselectAll_Click(object sender, EventArgs e)
        {
            // Mirror of btSelectAll_Click using false; an empty grid only triggers updateGrid.
            foreach (ClientRowFeeder row in clientAccGrid.getDataRows<ClientRowFeeder>())
            {
                row.action = false;
                clientAccGrid.SetValue("action", false);
            }
            clientAccGrid.updateGrid();
        }

        private void btBatchActive_Click(object sender, EventArgs e)
        {
            // An empty grid ends the method before any dialog opens.
            if (this.clientAccGrid.RowCount == 0)
            {
                return;
            }

            List<ClientRowFeeder> lstAccList = new List<ClientRowFeeder>();
            // Each ticked row is confirmed by client code: inactive rows get the activation
            // warning and active rows get the deactivation question. No drops just that row; for
            // example, if four rows are ticked and two are declined, the final prompt says 2
            // accounts.
            foreach (ClientRowFeeder row in clientAccGrid.getCheckedDataRows<ClientRowFeeder>())
            {
                if (row.swtoken_activate == false && MyAppVar.app.showConfirmationDialog(string.Format("Are you sure to activate the SW-CR for {0}? The recipients will use the SW-CR by SMS.\nOnce the SMS is sent out successfully, the current SW-CR will be deactivated/expired.", row.user_code)) == UIDialog.UIDialogResult.No)
                    continue;
                if (row.swtoken_activate == true && MyAppVar.app.showConfirmationDialog(string.Format("Are you sure to deactivate the SW-CR for {0}?", row.user_code)) == UIDialog.UIDialogResult.No)
                    continue;
                lstAccList.Add(row);
            }

            // Reached when nothing was ticked or every ticked row was declined.
            if (lstAccList.Any() == false)
            {
                MyAppVar.app.showMessageDialog("Please select at least one record!");
                return;
            }

            if (MyAppVar.app.showConfirmationDialog(string.Format("Are you sure to activate/deactivate SW-CR for the selected {0} accounts?", lstAccList.Count)) == UIDialog.UIDialogResult.No)
                return;

            // Payload keyed by position 0 to n-1. Each entry is a Hashtable with user_code and the
            // current flag as "1" or "0", so an inactive row sends "0".
            Hashtable ht = new Hashtable();
            Hashtable htRow;

            for (int i = 0; i < lstAccList.Count; i++)
            {
                htRow = new Hashtable();
                htRow["user_code"] = lstAccList[i].user_code;
                htRow["swtoken_activate"] = lstAccList[i].swtoken_activate == true ? "1" :  "0";
                ht[i] = htRow;
            }

            // Fresh containers keep values from earlier calls out of this request; the rows go
            // under the "rows" key.
            outputContainer = new Hashtable();
            clientContainer = new Hashtable();
            clientContainer["rows"] = ht;

            try
            {
                // Only a null "errors" entry in the returned table counts as full success;
                // anything else brings up the partial-error message.
                if ( MyAppVar.appFunc.App_Func(resultProcessing, ref outputContainer, ref clientContainer, "ccams.Func_SwToken_Activate", "activate-swtoken", "batch")["errors"] == null )
                    MyAppVar.app.showMessageDialog("Batch SW-CR Process Completed");
                else
                    MyAppVar.app.showMessageDialog("Some records with error occurred.");
            }
            finally
            {
            }

            // Runs the search again so the grid shows the new activation states; a failed search
            // clears the form.
            btnRefresh_Click(sender, e);
        }
        #endregion

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets the filters, sets the mode to 0, clears both the AE and user pickers, and
            // detaches and refreshes the grid so no old rows stay on screen.
            dteFromDate.Text = "";
            dteToDate.Text = "";
            txt_accFrom.Value = "";
            txt_accTo.Value = "";
            cmbMode.SelectedIndex = 0;
            AEC.Clear();
            UserC.Clear();

            txtIDFrom.Text = "";
            txtIDTo.Text = "";
            txtBirthFrom.Text = "";
            txtBirthTo.Text = "";

            clientAccGrid.ItemsSource = null;
            clientAccGrid.ItemDataRefresh();
        }

        private void btSearchFromAE_Click(object sender, EventArgs e)
        {
            // The from and to AE buttons share the AEC picker; a code is copied only when the
            // dialog returns true and the picker holds text.
            if (MyHelper.searchAEWindow("AE Code", "Please select the AE Code", this, AEC) == true)
                if (AEC.Text.Length > 0)
                    txt_AEFrom.Text = AEC.code;
        }

        private void btSearchToAE_Click(object sender, EventArgs e)
        {
            if (MyHelper.searchAEWindow("AE Code", "Please select the AE Code", this, AEC) == true)
                if (AEC.Text.Length > 0)
                    txt_AETo.Text = AEC.code;
        }

        private void btSearchFromCacc_Click(object sender, EventArgs e)
        {
            // The user buttons share the UserC picker. A code is copied only when the dialog
            // returns true and text was picked; this handler and btSearchFromUser_Click write the
            // same field.
            if (MyHelper.searchUserWindow("User", "Please select the user", this, UserC) == true)
                if (UserC.Text.Length > 0)
                    txt_accFrom.Text = UserC.code;
        }

        private void btSearchToCacc_Click(object sender, EventArgs e)
        {
            if (MyHelper.searchUserWindow("User", "Please select the user", this, UserC) == true)
                if (UserC.Text.Length > 0)
                    txt_accTo.Text = UserC.code;
        }

        /// <summary>
        /// Same behaviour as btSearchFromCacc_Click; these buttons are the ones
        /// cmbMode_ValueChanged shows or hides.
        /// </summary>
        private void btSearchFromUser_Click(object sender, EventArgs e)
        {
            if (MyHelper.searchUserWindow("User", "Please select the user", this, UserC) == true)
                if (UserC.Text.Length > 0)
                    txt_accFrom.Text = UserC.code;
        }

        private void btSearchToUser_Click(object sender, EventArgs e)
        {
            if (MyHelper.searchUserWindow("User", "Please select the user", this, UserC) == true)
                if (UserC.Text.Length > 0)
                    txt_accTo.Text = UserC.code;
        }

        private void cmbMode_ValueChanged(object sender, EventArgs e)
        {
            // Index 1 shows the birth date range and hides the ID range, and index 2 does the
            // reverse; any other index leaves the fields unchanged.
            if (cmbMode.SelectedIndex == 1)
            {
                lblLastUpdated.Visible = false;
                lblLastUpdatedTxt.Visible = false;

                txtBirthFrom.Visible = true;
                txtBirthTo.Visible = true;
                txtIDFrom.Visible = false;
                txtIDTo.Visible = false;

                uiLabel38.Text = "Client Code";
                lblUserValue.Text = "";
                lblUserValue.Val = "";

                // A power user may set both ends of the account range. Anyone else has both ends
                // pinned to the session's admin_id and disabled, and the user search buttons are
                // hidden.
                if (IsPowerUserLogin())
                {
                    txt_accFrom.Enabled = true;
                    txt_accTo.Enabled = true;
                    btSearchFromUser.Visible = true;
                    btSearchToUser.Visible = true;
                }
                else
                {
                    txt_accFrom.Value = this.ClientSession.admin_id;
                    txt_accTo.Value = this.ClientSession.admin_id;
                    txt_accFrom.Enabled = false;
                    txt_accTo.Enabled = false;
                    btSearchFromUser.Visible = false;
                    btSearchToUser.Visible = false;
                }

            }
            else if (cmbMode.SelectedIndex == 2)
            {
                lblLastUpdated.Visible = false;
                lblLastUpdatedTxt.Visible = false;

                txtIDFrom.Visible = true;
                txtIDTo.Visible = true;
                txtBirthFrom.Visible = false;
                txtBirthTo.Visible = false;
              
                uiLabel38.Text = "Client Code";
                lblUserValue.Text = "";
                lblUserValue.Val = "";

                // Same power-user rule as mode 1.
                if (IsPowerUserLogin())
                {
                    txt_accFrom.Enabled = true;
                    txt_accTo.Enabled = true;
                    btSearchFromUser.Visible = true;
                    btSearchToUser.Visible = true;
                }
                else
                {
                    txt_accFrom.Value = this.ClientSession.admin_id;
                    txt_accTo.Value = this.ClientSession.admin_id;
                    txt_accFrom.Enabled = false;
                    txt_accTo.Enabled = false;
                    btSearchFromUser.Visible = false;
                    btSearchToUser.Visible = false;
                }
            }
        }
    }
}
