/*
 * Loads client accounts into gridClientAcc, lets the user tick rows in its "action" column, then
 * writes software-token activation fields into the ticked rows and saves them. btnRefresh_Click
 * clears the grid and restarts the base data object with Begin(true). If FirstExecute succeeds,
 * AddDataObjectToGrid turns the records of dbo.QC into grid rows. The AE and client-account search
 * buttons turn the from/to header fields into SQL condition text in the grid's seek text box,
 * escaping quotes through quoteSqlValue. btnClear_Click and btDeselectAll_Click both end by
 * calling btnRefresh_Click, so the grid is reloaded after them.
 */
using Dapfor.Net;
using Dapfor.Net.Data;
using Dapfor.Net.Defines;
using Dapfor.Net.Dbo;
using Dapfor.Net.Editors;
using Dapfor.Net.Interfaces;
using Dapfor.Net.Ui;
using Janus.Windows.GridEX;
using lib.common.defines;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.defines;
using lib.ui.form;
using obmeno.common.defines;
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace obmeno.ui.view
{
    public partial class ViewBatchActivateSWToken : UIFunctionFormView
    {
        /// <summary>
        /// Creates the batch-activation view: its grid, panels and filter fields (InitializeComponent);
        /// the data object is the base view's.
        /// </summary>
        public ViewBatchActivateSWToken()
            : base()
        {
            InitializeComponent();
        }

        public override void initializeUI()
        {
            base.initializeUI();
        }

        void btnRefresh_Click(object sender, EventArgs e)
        {
            // The selected rows are removed and uniqueId cleared before Begin(true) restarts the
            // data object. Rows are rebuilt only when FirstExecute returns true, so a failed
            // execute leaves the grid without the removed rows.
            gridClientAcc.DeleteSelected();
            gridClientAcc.uniqueId = "";
            Begin(true);
            if (dbo.FirstExecute())
            {
                AddDataObjectToGrid();
            }
        }

        private void gridClientAcc_CellClicked(object sender, GridCellEventArgs e)
        {
        }

        public void AddDataObjectToGrid()
        {
            // The delete and the whole load run inside the grid's noUpdateScope, which the using
            // statement disposes when loading ends, even if a row throws.
            using (gridClientAcc.noUpdateScope())
            {
                gridClientAcc.DeleteSelected();

                // This local ep hides the base view's ep that the search handlers use. One
                // accessor object is refilled by ep.set(ic) for each record and handed to addRow
                // after every set.
                UIGrid2DataRowAccessor ep = gridClientAcc.NewDataRowAccessor();
                IDboCollection ic = dbo.QC;
                // The cursor starts at First and advances with Next; the loop ends as soon as
                // InAccessible is anything other than None.
                for (ic.First(); ic.InAccessible == InaccessibleState.None; ic.Next())
                {
                    ep.set(ic);

                    gridClientAcc.addRow(ep);
                }
                // isUpdated is set to false after the rows are added, so the load itself does not
                // leave the grid flagged as updated.
                gridClientAcc.isUpdated = false;
            }
        }


        /// <summary>
        /// Row accessor for gridClientAcc whose getters return fixed values: null for the text
        /// fields and true for the flags. The setter of action discards its value. The Editor
        /// attributes attach CheckBoxEditor as the UITypeEditor for action and the three boolean
        /// flag properties.
        /// </summary>
        public class ClientRowFeeder : UIGrid2DataRowAccessor
        {
            [Editor(typeof(CheckBoxEditor), typeof(UITypeEditor))]
            public bool action
            {
                get { return true; }
                set { }
            }

            public String client_acc_id
            {
                get
                {
                    return null;
                }
            }

            public string name
            {
                get
                {
                    return null;
                }
            }

            public string email
            {
                get
                {
                    return null;
                }
            }

            public string mobile
            {
                get
                {
                    return null;
                }
            }

            public string ae_code
            {
                get
                {
                    return null;
                }
            }

            public string acc_type
            {
                get
                {
                    return null;
                }
            }

            public string status
            {
                get
                {
                    return null;
                }
            }

            public string auth_mode
            {
                get
                {
                    return null;
                }
            }

            public string client_group
            {
                get
                {
                    return null;
                }
            }
            public string open_date
            {
                get
                {
                    return null;
                }
            }
            public string date_of_birth
            {
                get
                {
                    return null;
                }
            }
            [Editor(typeof(CheckBoxEditor), typeof(UITypeEditor))]
            public bool enable_internet_trading
            {
                get
                {
                    return true;
                }
            }

            [Editor(typeof(CheckBoxEditor), typeof(UITypeEditor))]
            public bool swtoken_activate
            {
                get
                {
                    return true;
                }
            }

            public string swtoken_activation_date
            {
                get
                {
                    return null;
                }
            }
            public string swtoken_activate_expiry_date
            {
                get
                {
                    return null;
                }
            }

            [Editor(typeof(CheckBoxEditor), typeof(UITypeEditor))]
            public bool swtoken_reg_otp_via_sms
            {
                get
                {
                    return true;
                }
            }
            public string token_acct_mask
            {
                get
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Active and Tradable always read true and their setters ignore assigned values; only
        /// Active carries the CheckBoxEditor attribute.
        /// </summary>
        public class Product
        {
            [Editor(typeof(CheckBoxEditor), typeof(UITypeEditor))]
            public bool Active
            {
                get { return true; }
                set { }
            }
            public bool Tradable
            {
                get { return true; }
                set { }
            }
        }
        private void uiButton3_Click(object sender, EventArgs e)
        {
        }
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            using (gridClientAcc.noUpdateScope())
            {
                // Walks the grid from MoveFirst while IsLastRow is false, writing 1 into action
                // and committing any row still in edit. Unlike btDeselectAll_Click, no save or
                // reload follows.
                for (gridClientAcc.MoveFirst(); !gridClientAcc.IsLastRow(); gridClientAcc.MoveNext())
                {
                    gridClientAcc.SetValue("action", 1);
                    if (gridClientAcc.IsCurrentRowInEdit())
                    {
                        gridClientAcc.ApplyChanges();
                    }
                }
            }
        }

        private void btDeselectAll_Click(object sender, EventArgs e)
        {
            using (gridClientAcc.noUpdateScope())
            {
                // Same walk as select-all, but writes false into action on each visited row.
                for (gridClientAcc.MoveFirst(); !gridClientAcc.IsLastRow(); gridClientAcc.MoveNext())
                {
                    gridClientAcc.SetValue("action", false);
                    if (gridClientAcc.IsCurrentRowInEdit())
                    {
                        gridClientAcc.ApplyChanges();
                    }
                }
            }
            // After the ticks are cleared, the changes are saved, the data re-read and the grid
            // reloaded through btnRefresh_Click, in that order.
            Save(true, true);
            Read(true);
            btnRefresh_Click(sender, e);
        }

        private void btBatchActive_Click(object sender, EventArgs e)
        {
            String ls_token_acct_mask = "";
            // Pending cell edits are committed first, so the row count and the action ticks read
            // below include them.
            gridClientAcc.ApplyChanges();

            // With no rows a message is shown and the handler stops before reading any checkbox.
            if (gridClientAcc.GetTotalRows() <= 0)
            {
                showMessage(33333333, "row 转换异常");
                return;
            }

            // Nothing is written or saved unless cbSWTokenActive is ticked; the dates, the mask
            // boxes and the create/save choice are all read only inside this branch.
            if (cbSWTokenActive.Checked == true)
            {
                DateTime ssToday;     // 当前时间 
                DateTime ssLater;    // 过后1年时间 
                //当前时间 

                ssToday = business.UserInfo.getSNow();
                // 在当前时间上添加1年 
                ssLater = ssToday.AddYears(1);
                // The first ticked mask box in the order 9, 10, 11, 12 decides the mask. With 10
                // and 12 both ticked the mask is "2-10"; with none ticked ls_token_acct_mask keeps
                // its initial value.
                if (cbSWTokenAcct9Mask.Checked == true)
                {
                    ls_token_acct_mask = "2-9";
                }
                else if (cbSWTokenAcct10Mask.Checked == true)
                {
                    ls_token_acct_mask = "2-10";
                }
                else if (cbSWTokenAcct11Mask.Checked == true)
                {
                    ls_token_acct_mask = "2-11";
                }
                else if (cbSWTokenAcct12Mask.Checked == true)
                {
                    ls_token_acct_mask = "2-12";
                }

                // Each row ticked in "action" gets the same activation date, an expiry one year
                // later, and the chosen mask. Example: activation on 15 Mar gives expiry on 15 Mar
                // of the next year.
                for (gridClientAcc.MoveFirst(); !gridClientAcc.IsLastRow(); gridClientAcc.MoveNext())
                {
                    // Any edit still open on the row is committed before its action value is read.
                    if (gridClientAcc.IsCurrentRowInEdit())
                    {
                        gridClientAcc.ApplyChanges();
                    }
                    // true.Equals matches only a boxed bool true, so a row whose action holds
                    // false, null or a non-bool value is skipped and left unchanged.
                    if (!true.Equals(gridClientAcc.getSelectedRow()["action"]))
                    {
                        continue;
                    }
                    gridClientAcc.SetValue("swtoken_activate", true);
                    // AddYears(1) on 29 Feb gives 28 Feb of the next year, so the expiry then
                    // falls on the last day of February.
                    gridClientAcc.SetValue("swtoken_activation_date", ssToday);
                    gridClientAcc.SetValue("swtoken_activate_expiry_date", ssLater);
                    gridClientAcc.SetValue("swtoken_reg_otp_via_sms", true);
                    gridClientAcc.SetValue("token_acct_mask", ls_token_acct_mask);
                    gridClientAcc.SetValue("swtoken_reg_activate_laf_no", "999");
                    gridClientAcc.SetValue("swtoken_reg_apply_no", "999");
                    // The ticked row is also marked as due-diligence done, dated the same day as
                    // the activation.
                    gridClientAcc.SetValue("due_diligence_done", true);
                    gridClientAcc.SetValue("due_diligence_date", ssToday);
                    // The row is committed again so the values just set are applied before
                    // MoveNext moves away.
                    if (gridClientAcc.IsCurrentRowInEdit())
                    {
                        gridClientAcc.ApplyChanges();
                    }
                }
                // In create mode the saved rows are re-read and the grid is reloaded through
                // btnRefresh_Click; otherwise the save is the last step and the grid keeps the
                // edited rows as shown.
                if (rbCreate.Checked == true)
                {
                    Save(true, true);
                    Read(true);
                    btnRefresh_Click(sender, e);
                }
                else
                {
                    Save(true, true);
                }
            }

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Unticks the activation box and all four mask boxes, then reloads the grid; rbCreate
            // is left as it is.
            cbSWTokenActive.Checked = false;
            cbSWTokenAcct9Mask.Checked = false;
            cbSWTokenAcct10Mask.Checked = false;
            cbSWTokenAcct11Mask.Checked = false;
            cbSWTokenAcct12Mask.Checked = false;
            btnRefresh_Click(sender, e);
        }

        private static string quoteSqlValue(object a_value)
        {
            // Null becomes an empty string; otherwise ToString() with each single quote doubled,
            // so the value stays inside the quoted SQL literal, e.g. O'Hara becomes O''Hara.
            return a_value == null ? "" : a_value.ToString().Replace("'", "''");
        }

        private void btSearchFromAE_Click(object sender, EventArgs e)
        {
            // The seek error listener for filterFrom is attached each time this button is pressed.
            ep.Binder.HeaderPanel.get("filterFrom").setErrorListener(gridClientAcc.seekTextBoxError);

            // ae code 查询

            if (ep.get("filterFrom") == null && ep.get("filterTo") != null)
            {
                // Only one of the four branches applies. A single bound gives an equality test on
                // k.original_ae with that value. Both bounds give an inclusive range, e.g. A01 and
                // A05 give "AND k.original_ae >= 'A01' AND k.original_ae <= 'A05'". Neither clears
                // the text. No query runs here; only the seek text is set.
                gridClientAcc.SeekAssistTextBox.TextValue = "AND k.original_ae = '" + quoteSqlValue(ep.get("filterTo")) + "'";
            }
            if (ep.get("filterFrom") != null && ep.get("filterTo") == null)
            {
                gridClientAcc.SeekAssistTextBox.TextValue = "AND k.original_ae = '" + quoteSqlValue(ep.get("filterFrom")) + "'";
            }
            if (ep.get("filterFrom") != null && ep.get("filterTo") != null)
            {
                gridClientAcc.SeekAssistTextBox.TextValue = "AND k.original_ae >= '" + quoteSqlValue(ep.get("filterFrom")) + "' AND k.original_ae <= '" + quoteSqlValue(ep.get("filterTo")) + "'";
            }
            if (ep.get("filterFrom") == null && ep.get("filterTo") == null)
            {
                gridClientAcc.SeekAssistTextBox.TextValue = "";
            }
        }

        private void btSearchToAE_Click(object sender, EventArgs e)
        {
            // Only attaches the seek error listener to filterTo; the filter text itself is built
            // by btSearchFromAE_Click.
            ep.Binder.HeaderPanel.get("filterTo").setErrorListener(gridClientAcc.seekTextBoxError);
        }

        private void btSearchFromCacc_Click(object sender, EventArgs e)
        {
            ep.Binder.HeaderPanel.get("filterCaccFrom").setErrorListener(gridClientAcc.seekTextBoxError);

            // Same four cases as the AE search, applied to k.client_acc_id and the filterCacc
            // fields; a single bound matches that account id exactly.
            if (ep.get("filterCaccFrom") == null && ep.get("filterCaccTo") != null)
            {
                gridClientAcc.SeekAssistTextBox.TextValue = "AND k.client_acc_id = '" + quoteSqlValue(ep.get("filterCaccTo")) + "'";
            }
            if (ep.get("filterCaccFrom") != null && ep.get("filterCaccTo") == null)
            {
                gridClientAcc.SeekAssistTextBox.TextValue = "AND k.client_acc_id = '" + quoteSqlValue(ep.get("filterCaccFrom")) + "'";
            }
            if (ep.get("filterCaccFrom") != null && ep.get("filterCaccTo") != null)
            {
                gridClientAcc.SeekAssistTextBox.TextValue = "AND k.client_acc_id >= '" + quoteSqlValue(ep.get("filterCaccFrom")) + "' AND k.client_acc_id <= '" + quoteSqlValue(ep.get("filterCaccTo")) + "'";
            }
            if (ep.get("filterCaccFrom") == null && ep.get("filterCaccTo") == null)
            {
                gridClientAcc.SeekAssistTextBox.TextValue = "";
            }
        }

        private void btSearchToCacc_Click(object sender, EventArgs e)
        {
            // Only attaches the seek error listener to filterCaccTo; btSearchFromCacc_Click builds
            // the condition.
            ep.Binder.HeaderPanel.get("filterCaccTo").setErrorListener(gridClientAcc.seekTextBoxError);
        }

        private void cmbMode_ValueChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from the constructor; creates the view's controls through initializeControls.
        /// </summary>
        private void InitializeComponent()
        {
            this.initializeControls();
        }
    }
}
