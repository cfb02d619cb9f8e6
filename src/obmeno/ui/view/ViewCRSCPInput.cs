/*
 * A WinForms view for editing one data row that holds a taxpayer's CRS record. On load, if the row
 * has a tax account id, the view fetches that account's record through AccountData and copies its
 * columns into the row, turning nulls into empty strings. It then reapplies control visibility
 * and, depending on whether tin_si, no_tin_resident or no_tin_nonresident is set, blanks the
 * answer fields that do not belong to that case. A lookup button fills the same fields from a
 * selected record, turns the no-TIN text into a numeric code in answer_2, then calls setTIN.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using lib.common;

using obmeno.common.service;
using obmeno.common.service.vo;
using lib.ui.appform;
using lib.common.constant;
using obmeno.ui.view;
using obmeno.ui.helper;
using lib.ui.datatable;
using lib.ui.constant;
using mts.client.@params;
using lib.ui.dialogs;
using obmeno.common.util;
using lib.client.session;
using obmeno.common.service.vo.lookup;
using obmeno.common.service.vo.client;
using lib.client.appmenu;
using mts.Tooltip;
using obmeno.ui.zxing;
using lib.common.service;
using lib.common.vo;
using obmeno.ui.CustomControls;
using lib.ui;
using lib.common.util;

namespace obmeno.ui.view
{
	public partial class ViewCRSCPInput : lib.ui.appform.UIDetailDataRowInputView
	{
		public ViewCRSCPInput()
		{
			this.InitializeComponent();
			this.richTextRules.SetupStyle(14,7);

			// IsBackSubmitRedirected is set after InitializeComponent and the rules style setup,
			// so the constructor finishes configuring the view before it is shown.
			this.IsBackSubmitRedirected = true;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
		}

		private void ViewCRSCPInput_BeforeOK(object sender, System.EventArgs e)
		{
		}

		private void ViewCRSCPInput_ProtectKeyFields(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Hides the no-TIN text box, the reason combo and the nationality box. cbNoTINReason_Click
		/// and cbEntityType_Click show them again later.
		/// </summary>
		public override void initializeUI()
		{
			this.txtNoTIN.Visible = false;
			this.cbNoTINReason.Visible = false;
			this.txtNationality.Visible = false;
		}

		/// <summary>
		/// Before any data is fetched, the taxpayer box's helper gets its parameter from the
		/// session's amendment type and the row's tax_type_code.
		/// </summary>
		private void ViewCRSCPInput_Load(object sender, System.EventArgs e)
		{
			//Header
			this.txtTaxpayer.SetHelperParameter(UtilHelper.doGetHelperAccount((int)Session.FirstAmendmentType, DataRow["tax_type_code"]));

			// The record is fetched only when tax_account_id is non-empty; otherwise the row keeps
			// the values it arrived with.
			if (!String.IsNullOrEmpty((string)this.DataRow["tax_account_id"]))
			{
				AccountData taxaccountData = new AccountData();
				lib.common.DataSet dsAcc = new lib.common.DataSet();
				taxaccountData.tax_account_id = (string)this.DataRow["tax_account_id"];

				// The fetched DataSet replaces the empty one created above.
				dsAcc = taxaccountData.doSelectTaxpayerCRSCP();
				// Only the first returned row is read; if no rows come back, the row and the
				// controls stay as they were.
				if (dsAcc.getDataTable().Rows.Count > 0)
				{
					// The source column is spelled "citizizenship" while the target is
					// "citizenship". Each name must match its own table, so neither can be renamed
					// alone.
					if (!dsAcc.getDataTable().Rows[0].IsNull("citizizenship"))
						this.DataRow["citizenship"] = dsAcc.getDataTable().Rows[0]["citizizenship"];
					else
						this.DataRow["citizenship"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("tin"))
						this.DataRow["tin"] = dsAcc.getDataTable().Rows[0]["tin"];
					else
						this.DataRow["tin"] = "";

					// Source columns map to numbered answers: tin_sitin to answer_1, no_tin_reason
					// to answer_2, then city, province, country and zip to answer_3 through
					// answer_6.
					if (!dsAcc.getDataTable().Rows[0].IsNull("tin_sitin"))
						this.DataRow["answer_1"] = dsAcc.getDataTable().Rows[0]["tin_sitin"];
					else
						this.DataRow["answer_1"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("no_tin_reason"))
						this.DataRow["answer_2"] = dsAcc.getDataTable().Rows[0]["no_tin_reason"];
					else
						this.DataRow["answer_2"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("st_address"))
						this.DataRow["address"] = dsAcc.getDataTable().Rows[0]["st_address"];
					else
						this.DataRow["address"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("city_code"))
						this.DataRow["answer_3"] = dsAcc.getDataTable().Rows[0]["city_code"];
					else
						this.DataRow["answer_3"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("province_code"))
						this.DataRow["answer_4"] = dsAcc.getDataTable().Rows[0]["province_code"];
					else
						this.DataRow["answer_4"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("country_code"))
						this.DataRow["answer_5"] = dsAcc.getDataTable().Rows[0]["country_code"];
					else
						this.DataRow["answer_5"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("zip_code"))
						this.DataRow["answer_6"] = dsAcc.getDataTable().Rows[0]["zip_code"];
					else
						this.DataRow["answer_6"] = "";


					if (!dsAcc.getDataTable().Rows[0].IsNull("tin_company"))
						this.DataRow["company_name"] = dsAcc.getDataTable().Rows[0]["tin_company"];
					else
						this.DataRow["company_name"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("tin_lastname"))
						this.DataRow["lastname"] = dsAcc.getDataTable().Rows[0]["tin_lastname"];
					else
						this.DataRow["lastname"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("tin_firstname"))
						this.DataRow["firstname"] = dsAcc.getDataTable().Rows[0]["tin_firstname"];
					else
						this.DataRow["firstname"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("tin_middlename"))
						this.DataRow["middlename"] = dsAcc.getDataTable().Rows[0]["tin_middlename"];
					else
						this.DataRow["middlename"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("entity_type"))
						this.DataRow["answer_7"] = dsAcc.getDataTable().Rows[0]["entity_type"];
					else
						this.DataRow["answer_7"] = "";

					// The hptn column feeds taxpayer_name, and tax_account_no feeds fatca_tin.
					if (!dsAcc.getDataTable().Rows[0].IsNull("hptn"))
						this.DataRow["taxpayer_name"] = dsAcc.getDataTable().Rows[0]["hptn"];
					else
						this.DataRow["taxpayer_name"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("tax_account_no"))
						this.DataRow["fatca_tin"] = dsAcc.getDataTable().Rows[0]["tax_account_no"];
					else
						this.DataRow["fatca_tin"] = "";

					if (!dsAcc.getDataTable().Rows[0].IsNull("taxpayer_code"))
						this.DataRow["taxpayer_code"] = dsAcc.getDataTable().Rows[0]["taxpayer_code"];
					else
						this.DataRow["taxpayer_code"] = "";

					// Both handlers are called with null sender and args, which they never read.
					// This reapplies visibility from the freshly loaded values.
					cbEntityType_Click(null, null);
					cbNoTINReason_Click(null, null);

					// The cast needs tin_si to hold a boolean. A DBNull value would throw here.
					setEnabledControl((Boolean)this.DataRow["tin_si"], pnlTINSI);

					// The flags are tested in order and the first true one wins. For example, with
					// tin_si and no_tin_resident both true, only the tin_si branch runs. If all
					// three are false, no answers are cleared.
					if ((Boolean)this.DataRow["tin_si"])
					{
						// Self-assignments mark which answers survive without changing them.
						// tin_si keeps answer_1 and answer_7, no_tin_resident keeps answer_8 to
						// answer_12, and no_tin_nonresident keeps answer_14 to answer_16.
						// answer_13 is blanked in every branch.
						this.DataRow["answer_1"] = this.DataRow["answer_1"];
						this.DataRow["answer_2"] = "";
						this.DataRow["answer_3"] = "";
						this.DataRow["answer_4"] = "";
						this.DataRow["answer_5"] = "";
						this.DataRow["answer_6"] = "";
						this.DataRow["answer_7"] = this.DataRow["answer_7"];
						this.DataRow["answer_8"] = "";
						this.DataRow["answer_9"] = "";
						this.DataRow["answer_10"] = "";
						this.DataRow["answer_11"] = "";
						this.DataRow["answer_12"] = "";
						this.DataRow["answer_13"] = "";
						this.DataRow["answer_14"] = "";
						this.DataRow["answer_15"] = "";
						this.DataRow["answer_16"] = "";
					}
					else if ((Boolean)this.DataRow["no_tin_resident"])
					{
						this.DataRow["answer_1"] = "";
						this.DataRow["answer_2"] = "";
						this.DataRow["answer_3"] = "";
						this.DataRow["answer_4"] = "";
						this.DataRow["answer_5"] = "";
						this.DataRow["answer_6"] = "";
						this.DataRow["answer_7"] = "";
						this.DataRow["answer_8"] = this.DataRow["answer_8"];
						this.DataRow["answer_9"] = this.DataRow["answer_9"];
						this.DataRow["answer_10"] = this.DataRow["answer_10"];
						this.DataRow["answer_11"] = this.DataRow["answer_11"];
						this.DataRow["answer_12"] = this.DataRow["answer_12"];
						this.DataRow["answer_13"] = "";
						this.DataRow["answer_14"] = "";
						this.DataRow["answer_15"] = "";
						this.DataRow["answer_16"] = "";
					}
					else if ((Boolean)this.DataRow["no_tin_nonresident"])
					{
						this.DataRow["answer_1"] = "";
						this.DataRow["answer_2"] = "";
						this.DataRow["answer_3"] = "";
						this.DataRow["answer_4"] = "";
						this.DataRow["answer_5"] = "";
						this.DataRow["answer_6"] = "";
						this.DataRow["answer_7"] = "";
						this.DataRow["answer_8"] = "";
						this.DataRow["answer_9"] = "";
						this.DataRow["answer_10"] = "";
						this.DataRow["answer_11"] = "";
						this.DataRow["answer_12"] = "";
						this.DataRow["answer_13"] = "";
						this.DataRow["answer_14"] = this.DataRow["answer_14"];
						this.DataRow["answer_15"] = this.DataRow["answer_15"];
						this.DataRow["answer_16"] = this.DataRow["answer_16"];
					}
				}
			}
		}

		/// <summary>
		/// The trimmed combo text is compared by exact, case-sensitive match. Text matching none of
		/// the four strings changes nothing, so controls keep their earlier state. No branch
		/// re-enables txtTIN once the first branch has disabled it.
		/// </summary>
		private void cbNoTINReason_Click(object sender, System.EventArgs e)
		{
			if (this.cbNoTINReason.Text.Trim() == "Residence country does not issue TIN to its residents" || this.cbNoTINReason.Text.Trim() == "Availability of TIN available but not provided")
			{
				this.txtTIN.Enabled = false;
				this.txtNoTIN.Visible = true;
				this.cbNoTINReason.Visible = true;
				this.cbNoTINReason.Enabled = true;
				// DropDownList limits the user to items in the list. The other branches switch to
				// Simple style and disable the combo.
				this.cbNoTINReason.DropDownStyle = ComboBoxStyle.DropDownList;
			}
			else if (this.cbNoTINReason.Text.Trim() == "Reason B")
			{
				this.txtNoTIN.Visible = true;
				this.cbNoTINReason.Visible = true;
				this.cbNoTINReason.Enabled = false;
				this.cbNoTINReason.DropDownStyle = ComboBoxStyle.Simple;
			}
			else if (this.cbNoTINReason.Text.Trim() == "Reason C")
			{
				// Reason C leaves the combo visible but hides the no-TIN text box.
				this.txtNoTIN.Visible = false;
				this.cbNoTINReason.Visible = true;
				this.cbNoTINReason.Enabled = false;
				this.cbNoTINReason.DropDownStyle = ComboBoxStyle.Simple;
			}
		}

		/// <summary>
		/// Shows and enables the nationality box regardless of the selected entity type.
		/// </summary>
		private void cbEntityType_Click(object sender, System.EventArgs e)
		{
			this.txtNationality.Visible = true;
			this.txtNationality.Enabled = true;
		}

		private void btnAddCRS_Click(object sender, System.EventArgs e)
		{
			// The lookup frame is configured by the named XML file.
			LookupFrame lookupFrame = new LookupFrame("FormCRSTypeofAccountHolderLookup.xml");
			lib.common.DataSet dsLook = new lib.common.DataSet();
			ArrayList rowLook = new ArrayList();
			lib.common.DataRow drLook = null;
			// Only OK copies values. A cancelled lookup still runs every step after the switch.
			switch (lookupFrame.ShowDialog())
			{
				case DialogResult.OK:
					dsLook = ((lib.common.DataSet)lookupFrame.getSelectedDataSet());

					// Only the selected DataSet's cursor row is added, so the loop runs once. A
					// null cursor row copies nothing.
					rowLook.Add(((lib.common.DataRow)dsLook.getRowCursor()));
					for (int i = 0; i < rowLook.Count; i++)
					{
						drLook = (lib.common.DataRow)rowLook[i];
						if (drLook != null)
						{
							this.DataRow["taxpayer_name"] = drLook["taxpayer_name"];
							this.DataRow["fatca_tin"] = drLook["fatca_tin"];
							this.DataRow["fatca_sitin"] = drLook["fatca_sitin"];
							// The lookup's not_tin_reason goes to fatca_not_tin, not to answer_2.
							this.DataRow["fatca_not_tin"] = drLook["not_tin_reason"];
							this.DataRow["crs_chapter"] = drLook["crs_chapter"];

							this.DataRow["company_name"] = drLook["company_name"];
							this.DataRow["lastname"] = drLook["tin_lastname"];
							this.DataRow["firstname"] = drLook["tin_firstname"];
							this.DataRow["middlename"] = drLook["tin_middlename"];
							this.DataRow["address"] = drLook["st_address"];
							this.DataRow["answer_7"] = drLook["entity_type"];
							this.DataRow["answer_3"] = drLook["city_code"];
							this.DataRow["answer_4"] = drLook["province_code"];
							this.DataRow["answer_5"] = drLook["country_code"];
							this.DataRow["answer_6"] = drLook["zip_code"];
							this.DataRow["answer_1"] = drLook["tin_sitin"];
							// entity_type is written to both answer_7 and answer_16.
							this.DataRow["answer_16"] = drLook["entity_type"];
						}
					}

					break;
			}

			// Visibility is reapplied so txtNoTIN reflects the new reason before its text is read
			// below.
			cbEntityType_Click(null, null);
			cbNoTINReason_Click(null, null);

			// Unlike the combo checks, these comparisons are exact and untrimmed. For example, "NO
			// TIN REASON C" gives "3", while empty or any unlisted text gives "4".
			if (txtNoTIN.Text == "NOT SUPPLIED")
				this.DataRow["answer_2"] = "0";
			else if (txtNoTIN.Text == "NO TIN SI")
				this.DataRow["answer_2"] = "1";
			else if (txtNoTIN.Text == "NO TIN REASON B")
				this.DataRow["answer_2"] = "2";
			else if (txtNoTIN.Text == "NO TIN REASON C")
				this.DataRow["answer_2"] = "3";
			else
				this.DataRow["answer_2"] = "4";

			// setTIN runs last, after answer_2 holds its new code.
			setTIN();
		}

		private void txtAddress_TextChanged(object sender, System.EventArgs e)
		{
			// The counter label shows "Max Character" from 30 characters up. At 29 it is cleared.
			// The label does not stop further typing.
			if (txtAddress.TextLength >= 30)
			{
				lblCount.Text = "Max Character";
			}
			else
			{
				lblCount.Text = "";
			}
		}

		private void uiLabel1_Click(object sender, System.EventArgs e)
		{

		}		
		private string Trim(string inputString)
		{
			return null;
		}
	}
}
