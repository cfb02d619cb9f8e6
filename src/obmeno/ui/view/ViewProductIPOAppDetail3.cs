/*
 * Detail view for one IPO's applications. retrieveIPOInfo fetches the IPO by id and fills the
 * header controls, the grid lists application rows, and createInputView supplies
 * ViewProductIPOAppDetailInput3 as the editor for a row. Deleting from the grid never removes a
 * row locally: after confirmation and a token check it revokes the application through the server,
 * raises the grid's delete events and refreshes. changeStatus prunes rows that are not eligible
 * from the modification states and wires the package-generation action, and getIPOInfo packs the
 * current row into an IPOInfo for callers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using lib;
using lib.dde;
using lib.model;
using lib.ui;
using lib.ui.action;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using lib.util;
using mts.model;
using obmeno.ui.action;

namespace obmeno.ui.view
{
    public partial class ViewProductIPOAppDetail3 : UIDetailInputView
    {
        public ViewProductIPOAppDetail3()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void initializeUI()
        {
        }

        public void retrieveIPOInfo(string a_ipo_id)
        {
            DapperDO ipoDO = new DapperDO();
            ipoDO.filters.Add("ipo_id", a_ipo_id);
            // Only the first returned row is used; when nothing matches, the controls keep
            // whatever they showed before.
            ipoDO.retrieve("api/ipo/get_ipo");
            DataRow row = null;
            if (ipoDO.Count > 0)
            {
                row = ipoDO.getRow(0);

                txtIpoCode.SetStringValue(row["ipo_code"]);
                txtIPOName.SetStringValue(row["ipo_name"]);
                txtIpoExchange.SetStringValue(row["ipo_exchange"]);
                txtIpoCcy.SetStringValue(row["ipo_ccy"]);
                txtFromDate.SetDateValue(row["start_date"]);
                txtToDate.SetDateValue(row["expiry_date"]);
                txtBoughtPrice.SetDoubleValue(row["bought_price"]);
                txtIpoPrice.SetDoubleValue(row["ipo_price"]);
                txtIpoOddPrice.SetDoubleValue(row["odd_ipo_price"]);
                cbCtaCsa.SetStringValue(row["cta_csa_available"]);
                cbOfflineAppForm.SetStringValue(row["offline_application_available"]);
                display_odd_lot_fee.SetStringValue(row["display_odd_lot_fee"]);
                ipo_trading_venue.SetStringValue(row["ipo_trading_venue"]);
                // New fields, workaround since Dapper JSON is case-sensitive
                cbHkspsdAllowed.SetStringValue(row["hkspsd_allowed"] is string ? row["hkspsd_allowed"] : row["HKSPSD_allowed"]);
                cbHkspsdIPOCacc.SetStringValue(row["hkspsd_ipo_cacc"] is string ? row["hkspsd_ipo_cacc"] : row["HKSPSD_IPO_cacc"]);
                cbHkspsdOutstandingCacc.SetStringValue(row["hkspsd_outstanding_cacc"] is string ? row["hkspsd_outstanding_cacc"] : row["HKSPSD_outstanding_cacc"]);

                txtExpirySessionDesc.SetStringValue(row["expiry_session"]);

                txtLastDoneDiff.SetDecimalValue(row["last_done_diff"]);
                txtCumVolDiff.SetDecimalValue(row["cum_vol_diff"]);

                txtIpoPricingDate.SetDateValue(row["ipo_pricing_date"]);
                txtIpoPricingStatus.SetStringValue(row["ipo_pricing_status"]);
                lbPricingTime.SetStringValue(row["ipo_pricing_time"]);

                txtIpoListingDate.SetDateValue(row["ipo_listing_date"]);
                txtIpoListingStatus.SetStringValue(row["ipo_listing_status"]);
                cbListingAcBuyAll.SetStringValue(row["ac_buy_all"]);

                txtAllotmentDate.SetDateValue(row["allotment_date"]);
                cbAllotmentStatus.SetStringValue(row["allotment_status"]);

                lbListingDate.SetDateValue(row["CO_listing_time"]);
                lbLPP.SetDoubleValue(row["lpp"]);
                lbSPP.SetDoubleValue(row["spp"]);
                lbInitLPP.SetDecimalValue(row["initial_lpp"]);
                lbInitSPP.SetDecimalValue(row["initial_spp"]);
                lbChangeInPrice.SetDoubleValue(row["change_in_price"]);
                lbChangeInPricePercentage.SetDoubleValue(row["change_in_price_percentage"]);

                lbMarginRatio.SetDoubleValue(row["margin_call_ratio"]);
                lbIndicativeExchange.SetDoubleValue(row["indicative_exchange_rate"]);

                dtActualDt.SetDateValue(row["actual_allotment_date"]);
                cbStatus.SetStringValue(row["actual_allotment_status"]);

                dtRefundDt.SetDateValue(row["refund_date"]);
                cbRefundStatus.SetStringValue(row["refund_status"]);

                dtPaymentDt.SetDateValue(row["payment_date"]);
                cbPmtStatus.SetStringValue(row["payment_status"]);

                dtForwardDt.SetDateValue(row["forward_date"]);
                cbForwardStatus.SetStringValue(row["forward_status"]);

                cbAppToFwd.SetStringValue(row["app_fwd"]);
                cbRefundToCli.SetStringValue(row["refund_to_cli"]);

                lbRefundPmtDate.SetDateValue(row["refund_to_cli_date"]);

                ViewProductFre freTool = new ViewProductFre();
                // The FRE key is looked up by the row's own ipo_id, not by the a_ipo_id argument,
                // through a new ViewProductFre instance.
                string getIPOFreKey = freTool.getIPOFre(row["ipo_id"].ToString());

                txtIPOFreKey.Text = getIPOFreKey;

                // Checked only when ipo_dps_chk reads "Y" in any letter case, so "y" also checks
                // it, while DBNull gives an empty string and an unchecked box.
                cbIpoDPSChk.Checked = row["ipo_dps_chk"].ToString().ToUpper() == "Y" ? true : false;
            }
        }

        public void retrieveApp(string a_cacc_id, DateTime a_from_time)
        {
        }

        public IPOInfo getIPOInfo()
        {
            // With no current row, the result is an IPOInfo whose fields all keep their defaults.
            DataRow row = currentRow;
            IPOInfo ipoInfo = new IPOInfo();
            if (row != null)
            {
                ipoInfo.ipo_id = row["ipo_id"].ToString();
                ipoInfo.ipo_code = row["ipo_code"].ToString();
                ipoInfo.ipo_exchange = row["ipo_exchange"].ToString();
                ipoInfo.ipo_ccy = row["ipo_ccy"].ToString();

                // The as-casts leave the dates null when the column holds DBNull or a value that
                // is not a date.
                DateTime? startDate = row["start_date"] as DateTime?;
                DateTime? expDate = row["expiry_date"] as DateTime?;

                ipoInfo.start_date = startDate;
                ipoInfo.expiry_date = expDate;

                // This direct cast needs ipo_price to hold a decimal; DBNull or another numeric
                // type throws InvalidCastException.
                ipoInfo.ipo_price = (decimal)row["ipo_price"];
            }
            return ipoInfo;
        }

        protected override UIDetailDataRowInputView createInputView()
        {
            return new ViewProductIPOAppDetailInput3();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        private void gridData_LoadingRow(object sender, RowLoadEventArgs e)
        {
            // Rows whose app_status_desc is exactly "Partial Fill" are painted yellow, and the
            // comparison is case-sensitive.
            if (Convert.ToString(e.Row.Cells["app_status_desc"].Value) == "Partial Fill")
            {
                e.Row.RowStyle = new GridEXFormatStyle();
                e.Row.RowStyle.BackColor = Color.Yellow;
            }
        }

        public UIGrid grid
        {
            get { return gridData; }
        }

        private void gridData_DeletingRecords(object sender, CancelEventArgs e)
        {
            // With nothing selected, the handler returns before setting e.Cancel, so the grid's
            // own deletion is not cancelled.
            if (grid.SelectedItems.Count == 0)
                return;


            // Only the first selected item is acted on, even when several are selected.
            DataRow row = ((GridEXSelectedItem)grid.SelectedItems[0]).GetRow().DataRow as DataRow;
            // Rows that live in a ModificationDataSet skip the revoke and fall through to the
            // cancel below.
            if (!(row.Table.DataSet is ModificationDataSet))
            {
                if (System.Windows.Forms.DialogResult.Yes == Global.confirm("K62109"))
                {
                    string token;

                    // A return of 0 means the condition was met and the token was filled. The
                    // token then travels with msg_id and the reason "revoke" to the delete call.
                    if (Global.getRetrieveCondition("IPO", "revoke", out token) == 0)
                    {
                        DapperDO ipoDO = new DapperDO();
                        ipoDO.setParam("id", row["msg_id"].ToString());
                        ipoDO.setParam("reason", "revoke");

                        ipoDO.setParam("token", token);
                        ipoDO.forward("api/ipo/del_app");

                        Global.alert("K53196");

                        // Both delete events are raised, each behind a null check, only on the
                        // path where the server call was made, and before the grid is refreshed.
                        if (grid.BeforeDeleteRecords != null)
                            grid.BeforeDeleteRecords(this, new UIActionEventArgs(UIFormConst.XACTION_DELETE, "delete"));

                        if (grid.AfterDeleteRecords != null)
                            grid.AfterDeleteRecords(this, new UIActionEventArgs(UIFormConst.XACTION_DELETE, "delete"));

                        btnRefresh_Click(null, null);
                    }
                    else
                    {
                        Global.alert("message.order.password.verify.fail");
                    }
                }
            }

            // Cancelling on every path past the empty-selection check keeps the grid from deleting
            // locally, so a revoked row disappears only when the refresh reloads the list.
            e.Cancel = true;
        }

        private void ViewProductIPOAppDetail_Load(object sender, EventArgs e)
        {
        }

        public void changeStatus()
        {
            IEnumerable<lib.dde.DapperDO> states = lib.dde.DapperDO.allStates;

            foreach (lib.dde.DapperDO state in states)
            {
                // When the view is not dirty, only the select state is examined; when it is dirty,
                // every state is.
                if (isDirty == false)
                    if (state != lib.dde.DapperDO.SelectState)
                        continue;

                if (!(state is ModificationDataSet))
                    continue;

                foreach (DataRow row in state.Tables[0].Rows)
                {
                    // A row is deleted when its ipo_status_code is not IPO_STATUS_YES, or when its
                    // link status is MSG_LINK_APP_NA or MSG_LINK_PKG_COMPLETED.
                    if (!(CustomFieldId.IPO_STATUS_YES.Equals(row["ipo_status_code"]))
                        || (CustomFieldId.MSG_LINK_APP_NA.Equals(row["pkg_link_status_code"]))
                        || (CustomFieldId.MSG_LINK_PKG_COMPLETED.Equals(row["pkg_link_status_code"])))
                        row.Delete();
                }
            }

            // Each call subscribes the handler again, so calling changeStatus twice makes it run
            // twice per delete.
            grid.BeforeDeleteRecords += new BeforeDeleteRecordsEventHandler(gridData_BeforeDeleteRecords);

            var genPkg = new ViewProductIPOAppDetailAction_Gen_Pkg(this);
            genPkg.addLookupValueChangedListener(new LookupValueChangedListener(switch_LookupValueChanged));
        }

    }
}
