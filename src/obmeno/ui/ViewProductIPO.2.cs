/*
 * Maintains one IPO product record through a dataset control and imports or exports that IPO's
 * application, quota and allotment data. initializeUI binds one result-type table to four grids'
 * return_type drop-downs, subscribes the clear and save-before handlers, and sets control
 * visibility by form mode. The save-before handler checks the order of the IPO row's dates and can
 * cancel the save; the save-after handler can copy the row to a second table and warn about a late
 * subscription start. The upload handlers read files through openGPFileDialog, build rows from
 * them, pass those rows to methods on AppInfo.v and then refresh the grids.
 */
using lib.util;
using lib.ui;
using lib.ui.appform;
using lib.ui.bin;
using lib.ui.form;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Web;
using Janus.Windows.GridEX;
using System.Text;
using GrapeCity.ActiveReports;
using System.Text.RegularExpressions;
using Janus.Windows.GridEX.Export;
using lib.services;

namespace obmeno.ui
{
	public partial class ViewProductIPO : UIControlFormView
	{
		/// <summary>
		/// InitializeComponent must run here, before initializeUI, because initializeUI uses the
		/// grids and fields it creates.
		/// </summary>
		public ViewProductIPO()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The body is empty and the method is virtual, so a derived view can clear its own grids;
		/// initializeUI subscribes this method, and through that subscription any override runs.
		/// </summary>
		protected virtual void datasetControl_DataSetClearAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
		}

		private void init()
		{
		}

		public override void initializeUI()
		{
			base.initializeUI();

			// The table is fetched once and shared as the data source of all four return_type
			// drop-downs, so each grid offers the same choices.
			DataTable l_ipodist_results = AppInfo.v.getResultInIPODist();

			gridEXDataResult.DropDowns["return_type"].SetDataBinding(l_ipodist_results, "");
			gridEXEmailSendResult.DropDowns["return_type"].SetDataBinding(l_ipodist_results, "");
			gridEXEmailPreviewResult.DropDowns["return_type"].SetDataBinding(l_ipodist_results, "");
			gridEXValidationResult.DropDowns["return_type"].SetDataBinding(l_ipodist_results, "");
			rdScenario.init();
			rdScenario.uiCheckAll();


			gpSubInsertedRow.Visible = false;


			// Each call to initializeUI adds another subscription to these two events, so
			// initializeUI must run only once per instance or the handlers run more than once per
			// event.
			datasetControl.DataSetClearAfter += datasetControl_DataSetClearAfter;
			datasetControl.DataSetSaveBefore += datasetControl_DataSetSaveBefore;

			init();
			uiResetUserConfig();

			label9.Visible = true;
			txtIPOQty.Visible = true;

			AppInfo.f.uiSetGridSearch(gridEXAppInputResult);

			// The office path box and its label appear only in EOD or Admin mode, and
			// btnFiniApiExport_Click refuses to run while that box is blank.
			txtOfficePath.Visible = this.MODE == FormMode.EOD || this.MODE == FormMode.Admin;
			label24.Visible = this.MODE == FormMode.EOD || this.MODE == FormMode.Admin;

			InitButtons();
		}

		/// <summary>
		/// Shows or hides the product group, the expiry and result release pickers and the public
		/// subscription period controls together; label24 is in the set, so a call overrides the
		/// mode-based visibility that initializeUI gave it.
		/// </summary>
		private void SetVisible(bool isVisible)
		{
			gpProduct.Visible = isVisible;
			label17.Visible = isVisible;
			label18.Visible = isVisible;
			label20.Visible = isVisible;
			label11.Visible = isVisible;
			label22.Visible = isVisible;
			label23.Visible = isVisible;
			label24.Visible = isVisible;
			label26.Visible = isVisible;
			label28.Visible = isVisible;
			dtExpiryDate.Visible = isVisible;
			dtResultReleaseDate.Visible = isVisible;

			txtPublicSubPeriodStartTime.Visible = isVisible;
			txtPublicSubPeriodEndTime.Visible = isVisible;
			btnUploadPublicSubPeriod.Visible = isVisible;
		}

		/// <summary>
		/// txtOversubscription, txtRateV2 and txtTotalLoanV2 are disabled whatever isEnabled is, so
		/// they stay read-only even after SetEnabled(true).
		/// </summary>
		private void SetEnabled(bool isEnabled)
		{
			txtProductCode.Enabled = isEnabled;
			txtProductName.Enabled = isEnabled;
			txtOriginalProductName.Enabled = isEnabled;
			txtIssuePrice.Enabled = isEnabled;
			txtIPOQty.Enabled = isEnabled;
			chkShowResultExport.Enabled = isEnabled;
			tbExport.Enabled = isEnabled;
			tbExportCSV.Enabled = isEnabled;

			chkAllowEarlyTermination.Enabled = isEnabled;
			txtPublicSubPeriodStartTime.Enabled = isEnabled;
			txtPublicSubPeriodEndTime.Enabled = isEnabled;
			txtOversubscription.Enabled = false;
			txtRateV2.Enabled = false;
			txtTotalLoanV2.Enabled = false;
			txtFeePctV2.Enabled = isEnabled;
			txtMinRateV2.Enabled = isEnabled;
			txtMaxRateV2.Enabled = isEnabled;
			txtMinQtyV2.Enabled = isEnabled;
			txtIPP.Enabled = isEnabled;
			txtPublicSubPeriodStartTime2.Enabled = isEnabled;
			txtPublicSubPeriodEndTime2.Enabled = isEnabled;
			btnExportCCASS.Enabled = isEnabled;
		}

		/// <summary>
		/// A blank code does nothing except the debug output. An unknown code only shows an error
		/// and leaves the enabled state unchanged. A known code marks the entry as record type 1,
		/// copies fields from the first dtProduct row and enables editing.
		/// </summary>
		private void txtProductId_Validated(object sender, EventArgs e)
		{
			string productCode = txtProductId.Text.Trim();

			if (!String.IsNullOrEmpty(productCode))
			{
				if (AppInfo.v.refreshProduct(productCode))
				{
					dtProductEntry.setInt("rec_type", 1);
					IOUtil.copyDataRow(dtProduct.getRow(0), dtProductEntry, IOUtil.CopyMode.CopyIfFieldExists);
					// The id is set after the copy, so the entry carries the IPO row's id rather
					// than any id the copy may have written.
					dtProductEntry.setInt("id", dtIPO.getInt("id"));
					SetEnabled(true);
				}
				else
				{
					MessageBox.Show("Product not found!", "Warning",
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			debugOut("ipoDatatable: ", dtProductEntry.getText("product_code"));
		}

		/// <summary>
		/// With stock connect on, only an unchecked picker is reset to MinDate and a checked one
		/// keeps its date; with it off, the picker's value is always reset to MinDate on
		/// validation.
		/// </summary>
		private void dateTimePicker_Validated(object sender, EventArgs e)
		{
			DateTimePicker dateTimePicker = (DateTimePicker)sender;
			if (AppConfig.STOCK_CONNECT_ENABLE)
			{
				if (dateTimePicker.Checked == false)
				{
					dateTimePicker.Value = dateTimePicker.MinDate;
				}
			}
			else
			{
				dateTimePicker.Value = dateTimePicker.MinDate;
			}
		}

		/// <summary>
		/// The rules form an if/else chain, so only the first failing rule is reported. Each
		/// failing date rule cancels the save, and the final prompt cancels only on No. Example: a
		/// subscription start on day 10 at 09:00 and an end on day 11 fails the same-day rule,
		/// while both times on day 10 pass it.
		/// </summary>
		private void datasetControl_DataSetSaveBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			if (this.dtIPO.getDateTime("expiry_date").Date < this.dtIPO.getDateTime("prospectus_start_date").Date)
			{
				MessageBox.Show("Expiry Date < Prospectus Start Date ");
				e.Cancel = true;
			}
			else if (this.dtIPO.getDateTime("expiry_date").Date < this.dtIPO.getDateTime("public_sub_start_date_time").Date)
			{
				MessageBox.Show("Expiry Date < Public Subscription Start Date ");
				e.Cancel = true;
			}
			else if (this.dtIPO.getDateTime("allotment_date") != DateTime.MinValue && this.dtIPO.getDateTime("allotment_date").Date < this.dtIPO.getDateTime("expiry_date").Date)
			{
				MessageBox.Show("Allotment Date < Expiry Date ");
				e.Cancel = true;
			}
			else if (this.dtIPO.getDateTime("release_date") != DateTime.MinValue && this.dtIPO.getDateTime("release_date").Date < this.dtIPO.getDateTime("allotment_date").Date)
			{
				MessageBox.Show("Release Date < Allotment Date ");
				e.Cancel = true;
			}
			else if (this.dtIPO.getDateTime("public_sub_start_date_time").Date != this.dtIPO.getDateTime("public_sub_end_date_time").Date)
			{
				MessageBox.Show("Public Subscription Start Date <> Public Subscription End Date ");
				e.Cancel = true;
			}
			else if (AppInfo.isIPOAutoFill &&
				(this.dtIPO.getDateTime("expiry_date").Date > this.dtIPO.getDateTime("public_sub_start_date_time").Date ||
				(AppInfo.isAllowEarlyTermination && this.dtIPO.getInt("allow_early_termination") == 0)))
			{
				if (MessageBox.Show(this,"Please check if this IPO can be automated?\r\n" + 
					"Early Termination is now OFF.\r\n" +
					"Please make sure that you have inputted the correct IPP if IPO day is a holiday.\r\n" +
					"If not automated, you can only update results manually.","Warning", MessageBoxButtons.YesNo) == DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// The event args carry no Cancel flag, so neither the table copy prompt nor the 4pm
		/// warning can stop the save. The copy is offered only on the master instance, and only
		/// when hasBrokerIPO finds the product code.
		/// </summary>
		private void datasetControl_DataSetSaveAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			if (AppInfo.isAppMaster && AppInfo.v.hasBrokerIPO(txtProductCode.Text))
			{
				if (SimpleMsgBox.YesNoBox("Data is found in appn_input_ipo table. Save to both tables?"))
				{
					AppInfo.v.updateBrokerIPO(dtIPO);
					MessageBox.Show("data saved to appn_input_ipo");
				}
			}

			if (dtIPO.getText("public_sub_start_date_time") != "")
			{
				DateTime l_pub_start = dtIPO.getDateTime("public_sub_start_date_time");
				// Only the time of day of the constructed value is compared, so its date part does
				// not matter. A start at exactly 16:00:00 passes and one at 16:00:01 warns.
				if (l_pub_start.TimeOfDay > new DateTime(2000, 1, 1, 16, 0, 0, 0).TimeOfDay)
				{
					MessageBox.Show("Public Subscription Start Date after 4pm");
				}
			}
		}

		/// <summary>
		/// The quantity panel is shown by default. When a_show_total_loan is false, the method puts
		/// the rate for a_id into txtRate and hides the panel instead.
		/// </summary>
		public void showIPOInfo(IWin32Window a_win, string a_id, bool a_show_total_loan)
		{
			panelQty.Visible = true;

			if (!a_show_total_loan)
			{
				txtRate.Text = AppInfo.v.getIPOInterestRate(a_id);
				panelQty.Visible = false;
			}
		}

		/// <summary>
		/// Warns when either edited_qty or edited_qty_no_loan is below the sold quantity, and lists
		/// each group's applied and no-loan sums; it writes nothing back. Example: sold 5000,
		/// edited 6000 and no-loan 4000 warns because 4000 &lt; 5000. int.Parse throws
		/// FormatException when the IPO id text is not an integer.
		/// </summary>
		private void checkAmt()
		{
			int l_total_used_qty = AppInfo.v.getIPOSoldQty(dtIPO.getText("id"));
			List<DataRow> l_group_rows = AppInfo.v.getGroup();
			if (dtIPO.getInt("edited_qty") < l_total_used_qty || dtIPO.getInt("edited_qty_no_loan") < l_total_used_qty)
			{
				string l_group_info = "";
				foreach (DataRow l_row in l_group_rows)
				{
					l_group_info += l_row["group_desc"] + ": "
						+ AppInfo.v.sumAPP(l_row["group_id"], int.Parse(dtIPO.getText("id")))
						+ ", No Loan Qty: "
						+ AppInfo.v.sumNoLoanAPP(l_row["group_id"], int.Parse(dtIPO.getText("id")))
						+ "\r\n";
				}

				MessageBox.Show("No Loan Qty or Edited Qty is smaller than total sold qty!\r\n" +
					"Update Edited Qty and No Loan Qty!\r\n" +
					"Used Qty: " + l_total_used_qty + ", Edited: " + dtIPO.getInt("edited_qty") +
					", No Loan: " + dtIPO.getInt("edited_qty_no_loan") + "\r\n\r\n" + l_group_info,
					"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Only reports and writes nothing back: it adds up sumAPP and sumNoLoanAPP over every
		/// group and shows the totals above the per-group lines. Each group's two sums are
		/// requested twice, once for the text and once for the totals.
		/// </summary>
		private void updateAmt()
		{
			List<DataRow> l_group_rows = AppInfo.v.getGroup();
			string l_group_info = "";
			int l_used_qty = 0;
			int l_used_qty_no_loan = 0;
			foreach (DataRow l_row in l_group_rows)
			{
				l_group_info += l_row["group_desc"] + ": "
					+ AppInfo.v.sumAPP(l_row["group_id"], int.Parse(dtIPO.getText("id")))
					+ ", No Loan Qty: "
					+ AppInfo.v.sumNoLoanAPP(l_row["group_id"], int.Parse(dtIPO.getText("id")))
					+ "\r\n";

				l_used_qty += AppInfo.v.sumAPP(l_row["group_id"], int.Parse(dtIPO.getText("id")));
				l_used_qty_no_loan += AppInfo.v.sumNoLoanAPP(l_row["group_id"], int.Parse(dtIPO.getText("id")));

			}

			MessageBox.Show("No Loan Qty: " + l_used_qty_no_loan +
				", Total: " + l_used_qty + "\r\n" +
				"\r\n" +
				l_group_info,
				"Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Writes each group class's share of display_shares as a percentage in p2 format. POP is
		/// the public-apply group, RETAIL the retail investment dealer group and IPB IFA the public
		/// investment groups. Example: display_shares 10000 and public-apply applications totalling
		/// 2500 give a POP value of 25.00 percent, formatted for the current culture.
		/// </summary>
		private void btnExportCCASS_Click(object sender, EventArgs e)
		{
			string l_file = SystemUtil.getSaveFileName("TXT File|*.txt");

			if (l_file != "")
			{
				List<DataRow> l_app_list = AppInfo.v.getFinalIPOApp(dtIPO.getText("id"));

				// With no qualified applications the method returns before any file is written.
				if (l_app_list.Count == 0)
				{
					MessageBox.Show("No qualified application.");
					return;
				}

				double l_pop_qty = 0;
				double l_ifa_qty = 0;
				double l_retail_qty = 0;
				// display_shares is the divisor; when it is zero or negative every ratio is
				// written as 0 rather than divided.
				double l_disp_qty = dtIPO.getInt("display_shares");

				foreach (DataRow l_row in l_app_list)
				{
					int l_group_id = int.Parse(l_row["group_id"].ToString());
					double l_qty = Double.Parse(l_row["qty"].ToString());

					// Group ids are tested in this order, so an id that matches the public-apply
					// group is never also counted as retail or IFA. Rows whose group matches none
					// of them are ignored.
					if (l_group_id == AppInfo.v.getPublicApplyGroupId())
					{
						l_pop_qty += l_qty;
					}
					else if (l_group_id == AppInfo.v.getPublicRetailInvestmentDealerGroupId())
					{
						l_retail_qty += l_qty;
					}
					else if (AppInfo.v.getPublicInvestmentGroupIds().Contains(l_group_id))
					{
						l_ifa_qty += l_qty;
					}
				}
				StreamWriter sw = new StreamWriter(l_file);
				StringBuilder txt = new StringBuilder();
				// A line is skipped when its group id getter returns -1 or the id list is empty.
				// The IFA line has no trailing CRLF.
				if (AppInfo.v.getPublicApplyGroupId() != -1) txt.Append("POP: " + (l_disp_qty > 0 ? l_pop_qty / l_disp_qty : 0).ToString("p2") + "\r\n");
				if (AppInfo.v.getPublicRetailInvestmentDealerGroupId() != -1) txt.Append("RETAIL: " + (l_disp_qty > 0 ? l_retail_qty / l_disp_qty : 0).ToString("p2") + "\r\n");
				if (AppInfo.v.getPublicInvestmentGroupIds().Count != 0) txt.Append("IPB IFA: " + (l_disp_qty > 0 ? l_ifa_qty / l_disp_qty : 0).ToString("p2"));
				sw.Write(txt.ToString());
				sw.Close();
			}
		}

		private void datasetControl_DataSetDeleteBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			// A confirmed IPO is deleted only once the user answers Yes; any other status is
			// deleted without a prompt.
			if (dtIPO.getText("status") == StatusCode.STATUS_CONFIRM && MessageBox.Show("This symbol has been maintained in DealMaker. Are you sure to delete?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
			{
				e.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// Sets checked to 1 on every dtResult row; already-checked rows stay 1, and nothing is
		/// saved here.
		/// </summary>
		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			foreach (DataRow l_row in dtResult.getRows())
			{
				l_row.SetField<int>("checked", 1);
			}
		}

		/// <summary>
		/// One confirmed row among the selection is enough to skip the prompt. With no rows
		/// selected the prompt still appears, and Yes leads only to a refresh. The remark option
		/// text is split on '~' to fill the combo, and every selected row receives the first combo
		/// item's text.
		/// </summary>
		private void btnSetRemark_Click(object sender, EventArgs e)
		{
			List<DataRow> l_rows = AppInfo.f.uiGetSelectedDSRows(gridEXAppInputResult, dtResult);

			bool l_confirmed = false;
			foreach (DataRow l_row in l_rows)
			{
				if (l_row.getInt("status") == AppInfo.c.getApplyStatusCode("confirmed"))
				{
					l_confirmed = true;
					break;
				}
			}
			if (l_confirmed == false && MessageBox.Show("Unconfirmed applications. Proceed?",
				"Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			string l_remark_list = AppInfo.v.getOptionInfo(AppConfig.APP_REJECT_REMARK);
			uiComboMenu.Properties.DataSource = l_remark_list.Split('~');
			uiComboMenu.Properties.DisplayMember = "desc";
			uiComboMenu.Properties.ValueMember = "code";
			foreach (DataRow l_row in l_rows)
			{
				AppInfo.v.updateRemark(l_row.getInt("id"), uiComboMenu.Properties.Items[0].ToString());
			}
			refreshGrid();
		}

		private void tbExport_ActionPerformed(object sender, EventArgs e)
		{
			AppInfo.f.uiExportGridLayout(tbExport, gridEXResult);
		}

		/// <summary>
		/// a_msg becomes part of a composite format string for Console.Out.WriteLine, so any braces
		/// in it are read as format items.
		/// </summary>
		private void debugOut(object a_msg, params object[] a_param)
		{
			string l_msg = "DEBUG ViewProductIPO  - " + a_msg;

			Console.Out.WriteLine(l_msg, a_param);
		}

		/// <summary>
		/// Needs a loaded IPO. A null data set returns silently, and an error text from the dialog
		/// aborts before any row is built. Each body row must have a product_code column, because
		/// SetField throws ArgumentException when the column is missing.
		/// </summary>
		private void btnUploadQty_Click(object sender, EventArgs e)
		{
			if (dtIPO == null || dtIPO.getRowCount() == 0 || dtIPO.getText() == "")
			{
				SimpleMsgBox.Error("Please select an IPO");
				return;
			}

			string error_msg = "";
			DataSet upload_data = openGPFileDialog(ref error_msg, true, GPImportType.IPO);

			if (upload_data == null) return;

			if (error_msg != "")
			{
				SimpleMsgBox.Error(error_msg + ". Please update IDSentrix excel.");
				return;
			}

			DataTable l_upload_body = upload_data.Tables["Body"];

			foreach (DataRow row in l_upload_body.Rows)
			{
				row.SetField<string>("product_code", dtIPO.getText("product_code"));
			}

			// With no columns nothing is inserted and no message is shown. Otherwise every body
			// row becomes one new dtInput row, and all of them are saved in a single save call.
			if (l_upload_body.Columns.Count != 0)
			{
				foreach (DataRow dr in l_upload_body.Rows)
				{
					DataRow row = dtInput.newRow(true);
					IOUtil.setDataRowValues(row, dr, IOUtil.CopyMode.CopyIfFieldExists);
					row.SetField<string>("product_code", dtIPO.getText("product_code"));
					row.SetField<DateTime>("create_dt", DateTime.Today.Date);
					row.SetField<string>("apply_type_code", MtsConstants.APPLICATION_IO_TYPE);
				}

				// dtInput is reloaded only after a successful save.
				if (dtInput.save().isSuccess())
				{
					SimpleMsgBox.Information("Data uploaded.");
					dtInput.refresh();
				}
				else
				{
					SimpleMsgBox.Error("Upload failed");
				}
			}
		}

		private void tbEmailResult_ActionPerformed(object sender, EventArgs e)
		{
			AppInfo.f.uiExportGridLayout(tbEmailResult, gridEXEmailResult);
		}

		/// <summary>
		/// This runs after each open and overrides earlier visibility: the expiry label and picker
		/// are visible exactly when stock connect is off.
		/// </summary>
		private void datasetControl_DataSetOpenAfter(object sender, UIDataSetControlDataSetEventArgs e)
		{
			if (!AppConfig.STOCK_CONNECT_ENABLE)
			{
				label17.Visible = true;
				dtExpiryDate.Visible = true;
			}
			else
			{
				label17.Visible = false;
				dtExpiryDate.Visible = false;
			}
		}

		private void tbImportResult_ActionPerformed(object sender, EventArgs e)
		{
			AppInfo.f.uiExportGridLayout(tbImportResult, gridEXStepResult);
		}

		private void tblImportReferenceData_ActionPerformed(object sender, EventArgs e)
		{
			AppInfo.f.uiExportGridLayout(tblImportReferenceData, grdImportReferenceData);
		}

		/// <summary>
		/// Nothing is exported when getSaveFileName returns an empty string; otherwise gridEXResult
		/// is brought to the front and exported to the chosen file.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			string l_file = SystemUtil.getSaveFileName("Excel Workbook (.xlsx)|*.xlsx");

			if (l_file != "")
			{
				gridEXResult.BringToFront();
				GridEXExporter exporter = new GridEXExporter();

				exporter.GridEX = gridEXResult;
				Stream l_stream = File.OpenWrite(l_file);
				exporter.Export(l_stream);
				l_stream.Close();
			}
		}

		/// <summary>
		/// Nothing runs under isNoPhoneLoan. Otherwise the recalculation request is made first, and
		/// the grid reloads only if showServerMessage returns OK.
		/// </summary>
		private void btnRecalAll_Click(object sender, EventArgs e)
		{
			if (!AppInfo.isNoPhoneLoan && showServerMessage(AppInfo.v.recalAllApp(), "Recalculate All Application") == DialogResult.OK)
			{
				refreshGrid();
			}
		}

		/// <summary>
		/// Before the open, limits the IPO dataset to rows whose product_function is 'IPO', with
		/// the earliest start_date first.
		/// </summary>
		private void datasetControl_DataSetOpenBefore(object sender, UIDataSetControlDataSetCancelEventArgs e)
		{
			dtIPO.SQLFindMode = true;
			dtIPO.SQLCondition = "product_function = 'IPO'";
			dtIPO.SQLOrderByFields = "start_date asc";
		}

		/// <summary>
		/// The sheet must hold the title at index 0 and the headers at index 2; every other index,
		/// including 1, goes to the data branch. Each accepted row becomes an application row with
		/// a group id, quantity, source code and a tri-state finalise flag. After at most one
		/// confirmation prompt, the rows go to importAppGPSummary.
		/// </summary>
		private void btnUploadGroupQuota_Click(object sender, EventArgs e)
		{
			string l_error_msg = "";
			DataSet l_upload_set = openGPFileDialog(ref l_error_msg, false, GPImportType.IPO);

			if (l_upload_set == null) return;

			DataTable upload_data = l_upload_set.Tables[0];

			if (l_error_msg != "")
			{
				MessageBox.Show(l_error_msg, "Information", MessageBoxButtons.OK, MessageBoxIcon.Error);
				dtExcel.clear();
			}
			else
			{
				// The prospectus start and expiry are converted from text, while the enquiry start
				// is read as a date. All three are captured before dtExcel.clear() empties the
				// table.
				DateTime l_prospectus_start_date = AppInfo.v.getDateTimeFromObj(dtExcel.getText("prospectus_start_date"));
				DateTime l_expiry_enquiry_start_date = dtExcel.getDateTime("expiry_enquiry_start_date");
				DateTime l_expiry_date = AppInfo.v.getDateTimeFromObj(dtExcel.getText("expiry_date"));
				dtExcel.clear();


				DataTable l_app_data = new DataTable();
				l_app_data.Columns.Add("idsentrix_code", typeof(string));
				l_app_data.Columns.Add("product_code", typeof(string));
				l_app_data.Columns.Add("group_id", typeof(int));
				l_app_data.Columns.Add("qty", typeof(int));
				l_app_data.Columns.Add("apply_type_code", typeof(string));
				l_app_data.Columns.Add("source_code", typeof(string));
				l_app_data.Columns.Add("allow_sub_to_finalise", typeof(int));

				int l_i_row = 0;
				foreach (DataRow l_row in upload_data.Rows)
				{
					if (l_i_row == 0)
					{
						//A2 - Check IPO subscription group file
						if (l_row[0].ToString() != "IPO Subscription Group Quota")
						{
							l_error_msg = "file selected is not IPO Subscription Group Quota excel.";
							break;
						}
					}
					else if (l_i_row == 2) //Check Headers
					{
						if (l_row[0].ToString() != "ID Sentrix CODE" ||
							l_row[1].ToString() != "PRODUCT CODE" ||
							l_row[2].ToString() != "GROUP ID" ||
							l_row[3].ToString() != "QTY")
						{
							l_error_msg = "row 3, there is missing field header.";
							break;
						}

						// The first data row's product code, at index 3, is checked while the loop
						// is still on the header row, so a mismatch stops with a message naming
						// both codes before any row is built.
						if (upload_data.Rows.Count > 3 && dtIPO.getRow(0).getText("product_code") != upload_data.Rows[3][1].ToString())
						{
							l_error_msg = ("warning " + dtIPO.getRow(0).getText("product_code") +
								" has different Product Code in file " + upload_data.Rows[3][1].ToString());
							break;
						}
					}
					else  //Check row data
					{
						// Data rows are accepted only when their product code matches the
						// loaded IPO's; any other code ends the loop with an error.
						if (l_row[1].ToString() == dtIPO.getRow(0).getText("product_code"))
						{
							DataRow newRow = l_app_data.NewRow();
							newRow.SetField<string>("idsentrix_code", l_row[0].ToString());
							newRow.SetField<string>("product_code", l_row[1].ToString());
							//set to default group id
							newRow.SetField<int>("group_id", AppInfo.c.getGroup("public_apply").getInt("group_id"));
							//update group_id
							try
							{
								// A numeric GROUP ID is used as it is. Other text is matched
								// against the descriptions of the public_apply, public_invest_ifa
								// and public_retail_investment_dealer groups, and unmatched text
								// keeps the public_apply id. Example: "7" gives 7, and an unknown
								// description gives the public_apply id.
								newRow.SetField<int>("group_id", Int32.Parse(l_row[2].ToString()));
							}
							catch
							{
								if (AppInfo.c.getGroup("public_apply").getText("group_desc") == l_row[2].ToString())
								{
									newRow.SetField<int>("group_id", AppInfo.c.getGroup("public_apply").getInt("group_id"));
								}
								else if (AppInfo.c.getGroup("public_invest_ifa").getText("group_desc") == l_row[2].ToString())
								{
									newRow.SetField<int>("group_id", AppInfo.c.getGroup("public_invest_ifa").getInt("group_id"));
								}
								else if (AppInfo.c.getGroup("public_retail_investment_dealer").getText("group_desc") == l_row[2].ToString())
								{
									newRow.SetField<int>("group_id", AppInfo.c.getGroup("public_retail_investment_dealer").getInt("group_id"));
								}
							}
							// Int32.Parse throws on a blank or non-integer QTY, and that exception
							// is not caught inside this handler.
							newRow.SetField<int>("qty", Int32.Parse(l_row[3].ToString()));
							newRow.SetField<string>("apply_type_code", MtsConstants.APPLICATION_IO_TYPE);

							// This reads a fifth column by position when the sheet has one; with
							// only four columns the source code is unknown.
							if (l_row.Table.Columns.Count > 4 && l_row[4] != System.DBNull.Value && !string.IsNullOrEmpty(l_row[4].ToString()))
								newRow.SetField<string>("source_code", l_row[4].ToString());
							else
								newRow.SetField<string>("source_code", MtsConstants.UNKNOWN);

							//set allow sub to finalaise to true (1) or false (0)
							string l_col = "ALLOW SUB TO FINALISE";

							// The flag is -1 when the column is absent or blank, 1 for true and 0
							// for false. Boolean.Parse accepts only true or false text, in any
							// case, and throws FormatException on values such as 1 or Y.
							if (l_row.Table.Columns.Contains(l_col) == false
								|| l_row[l_col] == System.DBNull.Value
								|| String.IsNullOrWhiteSpace(l_row[l_col].ToString()))
							{
								newRow.SetField<int>("allow_sub_to_finalise", -1);
							}
							else
							{
								//I assume this is a boolean
								if (Boolean.Parse(l_row[l_col].ToString()) == true)
									newRow.SetField<int>("allow_sub_to_finalise", 1);
								else
									newRow.SetField<int>("allow_sub_to_finalise", 0);
							}
							l_app_data.Rows.Add(newRow);
						}
						else
						{
							l_error_msg = "Product code does not exist in selected file.";
							break;
						}
					}
					l_i_row++;
				}

				if (l_error_msg == "")
				{
					// The date checks are an if/else chain: at most one warning is shown, and the
					// import below runs unless the user answers No.
					if (l_expiry_date.Date != DateTime.MinValue && l_expiry_date.Date > new DateTime(2000, 1, 1) &&
						DateTime.Now.Date >= l_expiry_date.Date)
					{
						if (DialogResult.No == MessageBox.Show("Expiry date has passed. Are you sure to upload?", "Confirm", MessageBoxButtons.YesNo))
							return;
					}
					else if ((l_prospectus_start_date != DateTime.MinValue && l_prospectus_start_date.Date <= new DateTime(2000, 1, 1)) &&
						(l_expiry_enquiry_start_date != DateTime.MinValue && l_expiry_enquiry_start_date.Date <= new DateTime(2000, 1, 1)) &&
						(l_expiry_date != DateTime.MinValue && l_expiry_date.Date <= new DateTime(2000, 1, 1)) &&
						(dtIPO.getInt("allow_sub_to_finalise") == 1))
					{
						if (DialogResult.No == MessageBox.Show("Prospectus start date is not declared. Are you sure to upload?", "Confirm", MessageBoxButtons.YesNo))
							return;
					}
					else if (!dtIPO.getBool("allow_sub_to_finalise") && l_app_data.AsEnumerable().Any(r => r.getBool("allow_sub_to_finalise") == true))
					{
						if (DialogResult.No == MessageBox.Show($"The allow subscription to finalise flag is OFF for {dtIPO.getText("product_code")}. The ALLOW SUBSCRIPTION TO FINALISE flag from the file will be ignored. Are you sure you want to continue?", "Confirm", MessageBoxButtons.YesNo))
							return;
					}
					{
						// Under isNoPhoneLoan nothing is sent. The refresh and the follow-on click
						// of btnUploadSubscription happen only when the result message returns OK.
						if (!AppInfo.isNoPhoneLoan && showServerMessage(AppInfo.v.importAppGPSummary(l_app_data), "IPO Group Quota") == DialogResult.OK)
						{
							refreshGrid();
							AppInfo.f.uiPerformClick(btnUploadSubscription);
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks the footer amounts, sets alloted_qty to 0 on rows marked clear and asks before
		/// allotting again. It then runs updateIPOAlloted twice, can run the bonus allotment, saves
		/// the footer rows and shows one combined summary.
		/// </summary>
		private void btnUploadAllot_Click(object sender, EventArgs e)
		{
			string l_error_msg = "";
			DataSet upload_data = openGPFileDialog(ref l_error_msg, true, GPImportType.Allot);

			if (upload_data == null) return;

			if (l_error_msg != "")
			{
				SimpleMsgBox.Error(l_error_msg);
				return;
			}

			DataTable l_upload_body = upload_data.Tables["Body"];
			DataTable l_upload_footer = upload_data.Tables["Footer"];

			if (l_upload_body == null) return;

			// The product code comes from the first body row. An empty body makes Rows[0] throw
			// IndexOutOfRangeException, and the Header table must exist because it is read without
			// a null check.
			string l_product_code = l_upload_body.Rows[0].getText("product_code");
			// Single quotes are doubled because the code is concatenated into the SQL literals of
			// the two bind calls below; for example, AB'C becomes AB''C.
			string l_sql_product_code = (l_product_code ?? "").Replace("'", "''");
			int bonus_offer = upload_data.Tables["Header"].Rows[0].getInt("bonus_offer");
			int bill_bonus = 0;

			// bill_bonus stays 0 when the header has no such column, and it only chooses the
			// wording of the bonus line.
			if (upload_data.Tables["Header"].Columns.Contains("bill_bonus"))
				bill_bonus = upload_data.Tables["Header"].Rows[0].getInt("bill_bonus");

			// Any footer row with a DBNull amount aborts before any update is made.
			if (l_upload_footer != null && l_upload_footer.getRows().Any(r => r["amount"] == DBNull.Value))
			{
				SimpleMsgBox.Error("Amount cannot be null in Usage Summary table.");
				return;
			}

			// ToLower makes the match case-insensitive, so CLEAR and Clear also zero the quantity.
			// This changes the uploaded table before it is sent.
			l_upload_body.AsEnumerable().Where(r => r.getText("action").ToLower() == "clear").ToList()
				.ForEach(r => r["alloted_qty"] = 0);

			if (dtAllot.bind("select * from appn_input where product_code='" + l_sql_product_code + "' and " +
				"final_allot_checked='1'").getRowCount() != 0 &&
				MessageBox.Show("This IPO has been allocated. Continue to allot?", "Warning",
				MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}

			// The first call's result is appended directly after "File Updated" with no separator;
			// the second call's result is added only when it is not blank.
			string l_upload_result = "File Updated" + AppInfo.v.updateIPOAlloted(l_upload_body);

			string l_upload_result_eqinv = AppInfo.v.updateIPOAlloted(l_upload_body, true);

			if (!String.IsNullOrWhiteSpace(l_upload_result_eqinv))
				l_upload_result += $"{l_upload_result_eqinv}";

			string bonusText = 	bill_bonus == 1 ? "handling bills bonus" : "loan board lots";

			// A bonus line is built only when bonus_offer is 1 and the product has applied
			// applications. On the master instance it holds IPOPaxLiq.allot's result, elsewhere
			// just "*", followed by the bonus wording, and it is shown ahead of the rest of the
			// summary.
			string l_upload_result_bonus = bonus_offer == 1 && AppInfo.v.IPOHasAppliedApp(l_product_code) 
				? $"{(AppInfo.isAppMaster ?IPOPaxLiq.allot(l_product_code, true, false) : "*")}\r\n{bonusText}\r\n" 
				: "";

			// Each footer row is copied field by field into a new dtFooter row, and the result of
			// the single save call is appended to the summary.
			if (l_upload_footer != null && l_upload_footer.Rows.Count != 0)
			{
				List<DataRow> l_new_footer_rows = new List<DataRow>();
				foreach (DataRow l_row in l_upload_footer.Rows)
				{
					DataRow l_new_footer_row = dtFooter.newRow(true);
					IOUtil.setDataRowValues(l_new_footer_row, l_row, IOUtil.CopyMode.CopyIfFieldExists);
					l_new_footer_rows.Add(l_new_footer_row);
				}

				l_upload_result += dtFooter.save();
			}

			l_upload_result += "\r\nTotal Records: " + l_upload_body.getRowCount() + "; Upload unsuccessful: " + AppInfo.v.getIPOAllotErrorCount();
			// tbApp is rebound to every appn_input row of the product once the updates are done.
			tbApp.bind("select * from appn_input where product_code='" + l_sql_product_code + "'");

			SimpleMsgBox.Information(l_upload_result_bonus + l_upload_result);
		}

		/// <summary>
		/// An empty export grid first gets one row with price, quantity, lc quantity, summary,
		/// Excel and carry-out selected and modify off; an existing row keeps its settings. The
		/// scenario cell is blanked after btnExport is clicked, so the next run starts with no
		/// scenario selected.
		/// </summary>
		private void btnBulkExport_Click(object sender, EventArgs e)
		{
			if (gridEXExport.RowCount == 0)
			{
				//Add a row
				dtExport.newRow(true);

				gridEXExport.MoveToNewRecord();

				//Export configured by scenario.
				gridEXExport.GetRow(0).Cells["prices"].Value = true;
				gridEXExport.GetRow(0).Cells["qty"].Value = true;
				gridEXExport.GetRow(0).Cells["lc_qty"].Value = true;
				gridEXExport.GetRow(0).Cells["summary"].Value = true;
				gridEXExport.GetRow(0).Cells["excel"].Value = true;
				gridEXExport.GetRow(0).Cells["carry_out"].Value = true;
				gridEXExport.GetRow(0).Cells["modify"].Value = false;
			}

			AppInfo.f.uiPerformClick(btnExport);

			//Clear the export scenario selection.
			gridEXExport.GetRow(0).Cells["scenario"].Value = "";
		}

		/// <summary>
		/// Outside minimal mode, the method passes gridExLog from the active form to winClosed,
		/// clears its selection and checks its first row; GetRow(0) needs that grid to hold a row.
		/// btnFilter is clicked in every mode.
		/// </summary>
		private void btnUploadLog_Click(object sender, EventArgs e)
		{
			if (!AppInfo.isAppMinimal)
			{
				Form f = AppInfo.f.uiGetActiveForm();
				uiGrid l_grid = AppInfo.f.uiFindControlFromParent<uiGrid>(f, "gridExLog");

				if (l_grid != null)
				{
					winClosed(l_grid);
					l_grid.GridEXControl.SelectedDataRows.Clear();
					l_grid.GridEXControl.GetRow(0).IsChecked = true;
					l_grid.updateRows();
				}
			}

			AppInfo.f.uiPerformClick(btnFilter);
		}

		private void ckbError_CheckedChanged(object sender, EventArgs e)
		{
			refreshProductAppGrid();
		}

		/// <summary>
		/// Acts only while the error checkbox is checked; unchecking it leaves both grids as they
		/// were.
		/// </summary>
		private void refreshProductAppGrid()
		{
			if (ckbError.Checked == true)
			{
				grdAppnInputProduct.clear();
				dtErrorIPOApp.refresh();
				grdBrokerIPOAppError.GridEXControl.SetDataBinding(dtErrorIPOApp.getDataTable(), "");
			}
		}

		/// <summary>
		/// Refreshes the error grid the same way the checkbox does, whatever row is passed.
		/// </summary>
		public void SetBrokerAppError(DataRow l_row)
		{
			refreshProductAppGrid();
		}

		/// <summary>
		/// Needs a non-blank, existing office path and a Yes answer. The configured executable then
		/// starts in its own folder with arguments such as -i -branch=B1 "D:\ipo", and
		/// Process.Start returns without waiting for it to finish.
		/// </summary>
		private void btnFiniApiExport_Click(object sender, EventArgs e)
		{
			if (String.IsNullOrWhiteSpace(txtOfficePath.Text))
			{
				MessageBox.Show("Kindly ensure IPO Office Path is set for this IPO");
				return;
			}

			if(!Directory.Exists(txtOfficePath.Text))
			{
				MessageBox.Show("IPO office path does not exist");
				return;
			}
			else
			{
				if (MessageBox.Show("Do you want to continue with FINI API?", "Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
					return;

				var l_pi = new System.Diagnostics.ProcessStartInfo(AppConfig.ONEsource_FINIAPI);

				l_pi.WorkingDirectory = Path.GetDirectoryName(AppConfig.ONEsource_FINIAPI);
				l_pi.Arguments = String.Format("-i -branch={0} \"{1}\"", AppConfig.ONEsource_FINI_BRANCH, txtOfficePath.Text);
				System.Diagnostics.Process.Start(l_pi);
			}
		}

		/// <summary>
		/// A new row gets only_one_share, summary and carry-out selected, with Excel and modify
		/// off. On every call, both date limits are set to the database date before btnExport is
		/// clicked.
		/// </summary>
		private void btnApiBluckExport_Click(object sender, EventArgs e)
		{
			if (gridEXExport.RowCount == 0)
			{
				//Add a row
				dtExport.newRow(true);

				gridEXExport.MoveToNewRecord();

				//Export configured by scenario.
				gridEXExport.GetRow(0).Cells["only_one_share"].Value = true;
				gridEXExport.GetRow(0).Cells["summary"].Value = true;
				gridEXExport.GetRow(0).Cells["excel"].Value = false;
				gridEXExport.GetRow(0).Cells["carry_out"].Value = true;
				gridEXExport.GetRow(0).Cells["modify"].Value = false;
			}

			var now = AppInfo.v.getDBDateTime().Date;
			dtExport.getRow(0).SetField("to_date", now);
			dtExport.getRow(0).SetField("from_date", now);

			AppInfo.f.uiPerformClick(btnExport);

			//Clear the export scenario selection.
			gridEXExport.GetRow(0).Cells["scenario"].Value = "";
		}

		/// <summary>
		/// Sets the IPO's finalise status to 0 through updateIPOFini and reloads dtIPO to show it;
		/// nothing happens when dtIPO is null.
		/// </summary>
		private void btnResetFiniStatus_Click(object sender, EventArgs e)
		{
			if (dtIPO != null)
			{
				var ipo_id = dtIPO.getInt("id");
				AppInfo.v.updateIPOFini(ipo_id, 0);
				AppInfo.f.uiRefreshData(dtIPO);
				debugOut("IPO finalise flag was reset");
			}
		}

		/// <summary>
		/// base.Dispose runs only when disposing is true; a call with false does nothing here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				base.Dispose(disposing);
			}
		}
	}
}
