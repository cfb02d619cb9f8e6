/*
 * Queries PPS transactions for DO through a paged forward call and lists them in a grid. The
 * Refresh handler turns each ticked checkbox into an equality filter on the matching field and
 * always adds the date range from the two pickers. It binds the "record" table from the reply,
 * while the "pps_do" table from the same reply drives the empty-result message and the paging
 * info. Load sets a three-day window ending today and runs the first query, Clear resets every
 * filter to that same window, and a double click opens the update view for the current row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using Janus.Windows.GridEX;
using lib;
using lib.model;
using lib.ui;
using lib.ui.action;
using lib.ui.appform;
using lib.ui.control;
using lib.ui.events;
using lib.ui.form;
using mts.dde;
using mts.model;
using obmeno.ui.action;
using Row = Dapfor.Net.Ui.Row;

namespace obmeno.ui.view
{
	/// <summary>
	/// PPSTransaction for DO
	/// </summary>
	public partial class ViewPPSDOTransaction : UIFunctionFormView
	{
		public ViewPPSDOTransaction()
		{
			InitializeComponent();
		}

		public override void initializeUI()
		{
			// Both combos come from code tables with a blank first entry, so a status or response
			// filter can be left unset.
			Global.initCombo("PPS_STATUS", "STATUS_CODE", "NOTATION", UiAppConst.CmbAddOption.BLANK, cmbStatusCode);
            Global.initCombo("PPS_RESPONSE", "RESPONSE_CODE", "CODE", UiAppConst.CmbAddOption.BLANK, cmbResCode);

			// Makes Enter in the form run the query.
			setDefaultButton(btnRefresh);
		}

		private void cbEnabled_Click(object sender, EventArgs e)
		{
			// Only the three text inputs follow their checkboxes; the combos and the date pickers
			// stay enabled.
			txtPPSReference_no.Enabled = cbRefNo.Checked;
			txtClientAcc.Enabled = cbCacc.Checked;
			txtMerchantId.Enabled = cbMerchant.Checked;
		}

		private void uiLabel4_Click(object sender, EventArgs e)
		{

		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			DapperDO pps = new DapperDO(DataRowState.Modified);
			
			if (cbRefNo.Checked)
			{
				pps.filters.Add("reference_no", txtPPSReference_no.Text);
			}

			if (cbCacc.Checked)
			{
				pps.filters.Add("client_acc_id", txtClientAcc.Text);
			}

			if (cbMerchant.Checked)
			{
				pps.filters.Add("merchant_id", txtMerchantId.Text);
			}


			if(cbStatus.Checked)
            {
				pps.filters.Add("status_code", cmbStatusCode.SelectedValue);
			}

			if (cbRes.Checked)
			{
				pps.filters.Add("response_code", cmbResCode.SelectedValue);
			}

			// The date range is applied on every query whatever cbDate holds. With the pickers set
			// to three days ago and today, only rows whose tx_date lies in that span come back,
			// newest update_time first.
			pps.filters.Add("tx_date", ">=", uiDateTimePicker1.Text);
			pps.filters.Add("tx_date", "<=", uiDateTimePicker2.Text);
			pps.orders.Add("update_time", "desc");
            // The last two arguments, 0 and 25, are passed through to the paging of the forward
            // call.
            DataSet ds = pps.sForward("api/pps/get_pps", pps, "pps_do", 0, 25);

			gridPPS.DataSource = ds.Tables["record"];
			gridPPS.RetrieveStructure();
			gridPPS.AllowEdit = InheritableBoolean.True;

			// The grid is already rebound to "record" by this point; on an empty "pps_do" table
			// SetData is called and the empty-result message is shown instead of paging info.
			DataTable tbl = ds.Tables["pps_do"];

			if (tbl.Rows.Count == 0)
			{
				gridPPS.SetData();
				UiFunc.showInfoMsg("message.empty.result");
			}
			else
			{
				UiUtil.retrievePageInfo(gridPPS, tbl);
			}
		}

		private void gridPPS_Click(object sender, EventArgs e)
		{

		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			cbRefNo.Checked = false;
			txtPPSReference_no.Clear();
			cbCacc.Checked = false;
			txtClientAcc.Clear();
			cbMerchant.Checked = false;
			txtMerchantId.Clear();
			cbStatus.Checked = false;
			cmbStatusCode.SelectedValue = null;
			cbRes.Checked = false;
			cmbResCode.SelectedValue = null;
			cbDate.Checked = false;
			cbUpdate.Checked = false;
			// Clear restores the same three-day window as Load and unbinds the grid, so it stays
			// empty until the next Refresh.
			uiDateTimePicker1.Value = DateTime.Today.AddDays(-3);
			uiDateTimePicker2.Value = DateTime.Today;
			gridPPS.DataSource = null;
		}

		private void viewPPSDOTransaction_Load(object sender, EventArgs e)
		{
			uiDateTimePicker1.Value = DateTime.Today.AddDays(-3);
			uiDateTimePicker2.Value = DateTime.Today;
			// Runs the query with a null sender and args; the Refresh handler reads neither.
			btnRefresh_Click(null, null);
			setDefaultButton(btnRefresh);
		}

		private void gridPPS_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			Row row = gridPPS.CurrentRow;
			if (row != null)
			{
				DataRow a_row = getDataRowFromGridRow(row);
				// The update view is hosted in the detail-return dialog named by its full type
				// string, with the title "View PPS Transaction".
				ViewPPSDOTransactionUpdate a_view = new ViewPPSDOTransactionUpdate(a_row);
				UiAppFunc.callView("lib.ui.appform.ViewDetailReturnDialog", a_view, "View PPS Transaction");
			}
		}

		private DataRow getDataRowFromGridRow(Row a_row)
        {

			return null;
        }

		private void tbUpdate_ActionPerformed(object sender, EventArgs e)
		{

		}

        private void gridPPS_PaintCell(object sender, PaintCellEventArgs e)
        {
        }

        private void gridPPS_RowClick(object sender, MouseEventArgs e)
        {
			if(gridPPS.CurrentRow != null)
            {
				// Shades the update_time cell by the clicked row's record index. Even indexes such
				// as 4 get LightGray, and odd ones such as 5 get White.
				if(gridPPS.GetRow().RecordIndex % 2 == 0)
                {
					gridPPS.GetRow().GetCell("update_time").CellStyle.BackColor = Color.LightGray;
				}
                else
                {
					gridPPS.GetRow().GetCell("update_time").CellStyle.BackColor = Color.White;
				}
            }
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

        private void InitializeComponent()
        {
            this.Size = new System.Drawing.Size(1040, 420);
        }
        #endregion

        #region sub-class

        /// <summary>
        /// Read-only accessor over a grid row; each property returns the column of the same name as
        /// a string through getString.
        /// </summary>
        public class PPSRowFeeder : UIGrid2DataRowAccessor
		{

			public string reference_no
			{
				get { return getString("reference_no"); }
			}

			public string client_acc_id
			{
				get { return getString("client_acc_id"); }
			}

			public string merchant_id
			{
				get { return getString("merchant_id"); }
			}

			public string tx_code
			{
				get { return getString("tx_code"); }
			}

			public string amount
			{
				get { return getString("amount"); }
			}

			public string auth_code
			{
				get { return getString("auth_code"); }
			}

			public string status_code//what we get from bank
			{
				get { return getString("status_code"); }
			}

			public string response_code//failed reason
			{
				get { return getString("response_code"); }
			}

			public string value_date
			{
				get { return getString("value_date"); }
			}

			public string account_no
			{
				get { return getString("account_no"); }
			}

			public string isn
			{
				get { return getString("isn"); }
			}

			public string post_id
			{
				get { return getString("post_id"); }
			}

			public string tx_date
			{
				get { return getString("tx_date"); }
			}

			public string pay_for
			{
				get { return getString("pay_for"); }
			}

			public string locale
			{
				get { return getString("locale"); }
			}

			public string user_data
			{
				get { return getString("user_data"); }
			}

			public string ccy
			{
				get { return getString("ccy"); }
			}

			public string remark
			{
				get { return getString("remark"); }
			}

			public string create_time
			{
				get { return getString("create_time"); }
			}

			public string update_time
			{
				get { return getString("update_time"); }
			}

		}

        #endregion

    }
}
