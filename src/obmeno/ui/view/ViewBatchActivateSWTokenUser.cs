/*
 * Lists client accounts in a checkbox grid and switches their SW-CR activation in one batch
 * request. A search passes the date, account, ID and mode filters to retrieve; a failed search
 * clears the whole form, and a successful one moves to the first row. Rows are ticked through the
 * action column or the select-all buttons, and each ticked row is confirmed on its own. The kept
 * rows go to the server as a user code plus the current activation flag, and the same search then
 * runs again to reload the grid. The mode combo decides which extra range fields show and whether
 * the account range is locked to the session user.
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
    public partial class ViewBatchActivateSWTokenUser : UIFunctionFormView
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
        /// One grid row per client account. Only action has a setter, so it is the only field the
        /// select buttons write; every other property is get-only.
        /// </summary>
        public class ClientRowFeeder : UIGrid2DataRowAccessor
        {
            /// <summary>
            /// Selection flag, captioned Select in initializeUI; the select-all and deselect-all
            /// buttons set it on every row.
            /// </summary>
            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool action { get; set; }

            public String user_code { get; }

            public String source_name { get; }

            public String source_email { get; }

            public String source_mobile { get; }

            public String ae_code { get; }

            public String acc_type { get; }

            public String status { get; }

            public String auth_mode { get; }

            public String client_group { get; }

            public String open_date { get; }

            public String source_date_of_birth { get; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool enable_internet_trading { get; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool enable_mobile_trading { get; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool enable_mango_trading { get; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool enable_gts_lite { get; }

            /// <summary>
            /// Current activation state. btBatchActive_Click uses it to choose between the activate
            /// and deactivate prompts, and sends it as "1" or "0".
            /// </summary>
            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool swtoken_activate { get; }

            public String swtoken_activation_date { get; }

            public String swtoken_activate_expiry_date { get; }

            [Editor(typeof(CheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
            public bool swtoken_reg_otp_via_sms { get; }

            /// <summary>
            /// Account mask that the activation prompts show in place of the client code.
            /// </summary>
            public String token_acct_mask { get; }
        }

        public ViewBatchActivateSWTokenUser()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions are looked up by property name, so each key must match a ClientRowFeeder
        /// property. The Select caption is also compared in gridClientAcc_CellClicked, so renaming
        /// it here stops that handler from reacting. Format runs only after every caption is set.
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
            clientAccGrid.RootTable.Columns["open_date"].Caption = "Open Date";
            clientAccGrid.RootTable.Columns["source_date_of_birth"].Caption = "Date of Birth";
            clientAccGrid.RootTable.Columns["enable_internet_trading"].Caption = "eTrade";
            clientAccGrid.RootTable.Columns["enable_mobile_trading"].Caption = "Mobile Trx";
            clientAccGrid.RootTable.Columns["enable_mango_trading"].Caption = "Mango";
            clientAccGrid.RootTable.Columns["enable_gts_lite"].Caption = "iT14";
            clientAccGrid.RootTable.Columns["swtoken_activate"].Caption = "SW-CR Atv";
            clientAccGrid.RootTable.Columns["swtoken_activation_date"].Caption = "Atv Date";
            clientAccGrid.RootTable.Columns["swtoken_activate_expiry_date"].Caption = "Expired Date";
            clientAccGrid.RootTable.Columns["swtoken_reg_otp_via_sms"].Caption = "Recv SW-CR by SMS";
            clientAccGrid.RootTable.Columns["token_acct_mask"].Caption = "Account Mask";

            clientAccGrid.Format();

            toolTip1.SetToolTip(this.btSelectAll, "Select all Client Account");
            toolTip1.SetToolTip(this.btDeselectAll, "Deselect all Client Account");
            toolTip1.SetToolTip(this.btBatchActive, "Batch Activation/Deactivation");

        }

        #region client Acc Functions

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The mode is passed as its selected index turned into text; for example, index 2
            // becomes "2". If retrieve reports false, btnClear_Click resets the filters and the
            // grid, and the method stops before moving to a row.
            if (retrieve(dteFromDate.Text, dteToDate.Text, txt_accFrom.Text, txt_accTo.Text, txtIDFrom.Text, txtIDTo.Text, cmbMode.SelectedIndex == null ? "" : cmbMode.SelectedIndex.ToString()) == false)
            {
                //Reset
                btnClear_Click(sender, e);
                return;
            }
            clientAccGrid.moveFirst();
        }

        private void gridClientAcc_CellClicked(object sender, GridCellEventArgs e)
        {
            // The match is on caption text, so it only fires for the column that initializeUI
            // captions Select; it then goes to the first row and tab index 4.
            if (e.Column.Caption == "Select")
            {
                clientAccGrid.moveFirst();

                uiTabControl1.SelectedIndex = 4;
            }
        }

        public void AddDataObjectToGrid()
        {
            // A negative Row means there is no current row, so the user is asked to pick one and
            // nothing else runs.
            if (this.clientAccGrid.Row < 0)
            {
                MyAppVar.app.showMessageDialog("Please select a record to inquire");
                return;
            }

            // Loads product detail for index 0, then shows tab index 4, the same tab that a Select
            // cell click opens.
            this.getProductUI(0);

            uiTabControl1.SelectedIndex = 4;
        }

        private void uiButton3_Click(object sender, EventArgs e)
        {
            AddDataObjectToGrid();
        }

        private void btSelectAll_Click(object sender, EventArgs e)
        {
            // Sets action on every row object and also writes the value through the grid's
            // SetValue; updateGrid redraws once after the loop.
            foreach (ClientRowFeeder row in clientAccGrid.getDataRows<ClientRowFeeder>())
            {
                row.action = true;
                clientAccGrid.SetValue("action", true);
            }
            clientAccGrid.updateGrid();
        }

        private void btDeselectAll_Click(object sender, EventArgs e)
        {
            // Mirror of btSelectAll_Click using false; on an empty grid the loop does nothing and
            // only updateGrid runs.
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
            // Each ticked row gets its own prompt: an inactive row gets the activation warning and
            // an active row gets the deactivation question. Answering No drops only that row; for
            // example, with three ticked rows and one declined, two reach the list and the final
            // prompt says 2 accounts.
            foreach (ClientRowFeeder row in clientAccGrid.getCheckedDataRows<ClientRowFeeder>())
            {
                if (row.swtoken_activate == false && MyAppVar.app.showConfirmationDialog(string.Format("Are you sure to activate the SW-CR for account {0}? The recipients will use the SW-CR by SMS.\nOnce the SMS is sent out successfully, the current SW-CR will be deactivated/expired.", row.token_acct_mask)) == UIDialog.UIDialogResult.No)
                    continue;
                if (row.swtoken_activate == true && MyAppVar.app.showConfirmationDialog(string.Format("Are you sure to deactivate SW-CR for account {0}?", row.token_acct_mask)) == UIDialog.UIDialogResult.No)
                    continue;
                lstAccList.Add(row);
            }

            // Reached when nothing was ticked or when every ticked row was declined.
            if (lstAccList.Any() == false)
            {
                MyAppVar.app.showMessageDialog("Please select at least one record!");
                return;
            }

            if (MyAppVar.app.showConfirmationDialog(string.Format("Are you sure to activate/deactivate SW-CR for the selected {0} accounts?", lstAccList.Count)) == UIDialog.UIDialogResult.No)
                return;

            // The payload is a Hashtable keyed by position 0 to n-1. Each value is a Hashtable
            // holding user_code and the row's current flag as "1" or "0", so a row that shows as
            // active sends "1".
            Hashtable ht = new Hashtable();
            Hashtable htRow;

            for (int i = 0; i < lstAccList.Count; i++)
            {
                htRow = new Hashtable();
                htRow["user_code"] = lstAccList[i].user_code;
                htRow["swtoken_activate"] = lstAccList[i].swtoken_activate == true ? "1" : "0";
                ht[i] = htRow;
            }

            // Both containers are replaced before the call so nothing from an earlier call stays
            // in them; the rows travel under the "rows" key.
            outputContainer = new Hashtable();
            clientContainer = new Hashtable();
            clientContainer["rows"] = ht;

            try
            {
                // Success depends only on the returned table having no "errors" entry; any
                // non-null value there brings up the partial-error message.
                if (MyAppVar.appFunc.App_Func(resultProcessing, ref outputContainer, ref clientContainer, "ccams.Func_SwToken_Activate", "activate-swtoken", "batch")["errors"] == null)
                    MyAppVar.app.showMessageDialog("Batch SW-CR Process Completed");
                else
                    MyAppVar.app.showMessageDialog("Some records with error occurred.");
            }
            finally
            {
            }

            // Runs the search again with the current filters so the grid shows the new states; if
            // that search fails, the form is cleared.
            btnRefresh_Click(sender, e);
        }
        #endregion

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets every filter, sets the mode back to index 0, clears the user picker and
            // detaches the grid's data, then refreshes the grid so no old rows remain.
            dteFromDate.Text = "";
            dteToDate.Text = "";
            txt_accFrom.Value = "";
            txt_accTo.Value = "";
            cmbMode.SelectedIndex = 0;
            UserC.Clear();

            txtIDFrom.Text = "";
            txtIDTo.Text = "";
            txtBirthFrom.Text = "";
            txtBirthTo.Text = "";

            clientAccGrid.ItemsSource = null;
            clientAccGrid.ItemDataRefresh();
        }

        private void btSearchFromCacc_Click(object sender, EventArgs e)
        {
            // The from and to buttons share the UserC picker; the code is copied only when the
            // dialog returns true and the picker holds text.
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

        private void cmbMode_ValueChanged(object sender, EventArgs e)
        {
            // Index 1 shows the birth date range and hides the ID range, and index 2 does the
            // opposite. Any other index, including 0, changes nothing, so the fields stay as the
            // last mode left them.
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

                // A power user may type or search both ends of the account range. Anyone else has
                // both ends set to the session's admin_id and locked, and the user search buttons
                // are hidden.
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

                // Same power-user rule as mode 1: either the range stays open, or it is pinned to
                // the session's admin_id.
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

        private void gridClientAcc_Click(object sender, EventArgs e)
        {

        }
    }
}
