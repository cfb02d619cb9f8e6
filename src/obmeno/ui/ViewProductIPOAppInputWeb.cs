/*
 * A Windows Forms view for entering an IPO application: the user picks a broker and an IPO through
 * lookups, tbOpen builds a single application row in dtApp from a template, and edits to quantity,
 * ratio, rate or amount flow through calcAmount into the interest calculation and the
 * available-loan display. All calculations read and write row 0 of dtApp, so tbOpen must have
 * bound and seeded that row before any recalculation runs. Auto-fill state set from outside the
 * form changes what tbOpen does and is passed on to the loan query. tbNew resets the form for
 * another entry, and btnSend builds an input-rule query and hands it to IPOPaxLiq.
 */
using lib.ui.form;
using lib.streaming;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using lib.util;
using System.Linq;
using Janus.Windows.GridEX;
using System.ComponentModel;

namespace obmeno.ui
{
	public partial class ViewProductIPOAppInputWeb : UIFunctionFormView
	{
		/// <summary>
		/// Auto-fill state shared by tbOpen_ActionPerformed, which checks it, and calcAmount, which
		/// passes it to getAvailableLoanAmt; tbNew_ActionPerformed clears the flag.
		/// </summary>
		bool _isAutoFilledIPO = false;
		string _autoFilledProductCode = null;

		public bool isIPOAutoFilled { get { return this._isAutoFilledIPO; } set { this._isAutoFilledIPO = value; } }
		public string autoFilledProductCode { get { return this._autoFilledProductCode; } set { this._autoFilledProductCode = value; } }

		public ViewProductIPOAppInputWeb()
		{
			InitializeComponent();
		}

		public ViewProductIPOAppInputWeb(string a_mode)
		{
			InitializeComponent();
			MODE = a_mode;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				base.Dispose(disposing);
			}
		}

		private void btnInfo_Click(object sender, EventArgs e)
		{
			AppInfo.f.uiPerformClick(tbSend);
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			string l_msg = "DEBUG ViewProductIPOAppInput  - " + a_msg;

			Console.Out.WriteLine(l_msg, a_param);
		}

		private void ViewProductIPOAppInput_Load(object sender, EventArgs e)
		{

		}

		public override void initializeUI()
		{
			AppInfo.f.uiCreateFormMenu(this, tbBottom);
			// The ID box accepts only the five ID types listed here.
			txtIDNo.assignIDTypeAndEntityType(
				MtsConstants.IDTYPE_HKID, MtsConstants.IDTYPE_BRNO, MtsConstants.IDTYPE_CR,
				MtsConstants.IDTYPE_CI, MtsConstants.IDTYPE_PASSPORT);

			// verify if the code is STOCK CONNECT if so we need to leave the packages null
			// as those box are disallowed to fill
			txtCreditLimitPkg.SetValue(null, true);
			txtResidual1Pkg.SetValue(null, true);
			txtResidual2Pkg.SetValue(null, true);
			txtResidual3Pkg.SetValue(null, true);

			//advise user of this unless Cacc is null
			txtCacc.Visible = !String.IsNullOrWhiteSpace(txtCreditLimitPkg.Text);
			// Both visibilities are read after the credit-limit package has just been set to null,
			// so they reflect whatever text that control shows after the reset.
			label8.Visible = !String.IsNullOrWhiteSpace(txtCreditLimitPkg.Text);

			// The base initialisation runs after the package and CAcc controls are set up, and
			// before privileges, lookups and bulk-order defaults are applied.
			base.initializeUI();

			panelQty.Visible = !AppConfig.getBool(AppConfig.HIDDEN_FIELD_ENABLE);
			AppInfo.f.uiSetDefaultPrivilege(this);
			lookupIPO.DataFilter = null;
			lookupIPO.refresh();

			DataTable l_nametype = AppInfo.v.getResultInIPODist();
			gridEXDataResult.DropDowns["return_type"].SetDataBinding(l_nametype, "");

			string l_min_qty = AppInfo.v.getOptionValue(AppConfig.APP_MIN_BOARDLOT);
			txtMinQty.Text = l_min_qty;

			label32.Visible = isEnableIPOCacc() && txtCaccIfAny.Visible;
			// The credit option stays visible unless an open API URL is set and the broker is a
			// NorroDor iPeer IPO broker.
			this.rdBtnCredit.Visible = AppConfig.IPO_OPEN_API_URL == "" || !(AppInfo.isGoMoreiPeerIPOBroker);

			// Bulk-order defaults mean no bulk order: id -1 and quantity 0, with the panel hidden.
			dtApp.setInt("bulk_order_type_code", AppInfo.c.getBulkOrderTypeCode("broker"));
			dtApp.setInt("bulk_order_id", -1);
			dtApp.setInt("bulk_order_qty", 0);
			txtBulkOrderQty.Value = 0;
			txtBulkOrderDesc.Text = "Clear";
			panelBulk.Visible = false;

			// The always-false condition binds the table's columns with no rows.
			dtAppnInput.bind("select * from appn_input where 1 = 2");
			lbl42.Visible = !AppConfig.getBool(AppConfig.IPO_SHOW_BALANCE_BULK_ORDER);
		}

		private void clearAppInput()
		{
			dtApp.newRow();
		}

		/// <summary>
		/// Returns null after showing a message when either lookup has no product_code value;
		/// otherwise the IPO lookup is first narrowed to the selected broker's id.
		/// </summary>
		private DataRow getLookupIPO()
		{
			if (lookupBroker.DataValue("product_code") == null)
			{
				MessageBox.Show("Please search a valid Broker Name/ID");
				return null;
			}

			lookupIPO.setIntCondition("broker_id", lookupBroker.getInt("id"));

			if (lookupIPO.DataValue("product_code") == null)
			{
				MessageBox.Show("Please search a valid IPO Code/Issue Name or Broker has no allocated quota");
				return null;
			}


			return lookupIPO.getRow();
		}

		/// <summary>
		/// Takes the first open IPO, or null when the list is empty.
		/// </summary>
		private DataRow getAutoFilledIPO()
		{
			List<DataRow> l_IPOList = AppInfo.v.getOpenIPO();
			if (l_IPOList.Count > 0)
			{
				return l_IPOList[0];
			}
			return null;
		}

		public void setAutoFilledIPOInfo(bool a_isIPOAutoFilled, string a_productCode)
		{
			_isAutoFilledIPO = a_isIPOAutoFilled;
			_autoFilledProductCode = a_productCode;
		}

		/// <summary>
		/// When the auto-fill flag is set, any successful lookup only points the IPO lookup at the
		/// auto-filled product and returns, so no application is loaded while the flag stays on.
		/// </summary>
		private void tbOpen_ActionPerformed(object sender, EventArgs e)
		{
			// clear all panels
			dtApp.clearAllRows();
			grdSummary.clear();
			grdNameType.clear();

			DataRow l_broker = AppInfo.c.getInst(AppInfo.c.inst_code);
			DataRow l_product = null;

			//Get IPO row to be applied / amended by id lookup 
			DataRow l_ipo = getLookupIPO();
			//Check is ipo open if user apply auto filled IPO is true 
			if (l_ipo != null)
			{
				if (_isAutoFilledIPO)
				{
					DataRow l_autoFilledIPOInfo = AppInfo.v.getIPOByProductCode(_autoFilledProductCode);
					if (l_autoFilledIPOInfo == null)
					{
						MessageBox.Show("The IPO is no longer available, please search for the latest IPO Information manually", "Application",
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					else
					{
						lookupIPO.numberLookupTextBox1.setID(l_autoFilledIPOInfo.getText("id"));
						return;
					}
				}
			}

			if (l_ipo != null)
			{
				DataSet l_app = AppInfo.v.getTemplateApps();

				// The application row comes from the "Body" table of the template data set; the
				// row is then reset with newRow, the input table is bound to the product id, and
				// broker, product and currency are copied in.
				dtApp.bind(l_app.Tables["Body"]);

				l_product = l_ipo;
				if (l_product == null)
				{
					MessageBox.Show("Please search a valid Product Code/Product Name");
				}

				bool is_plain_vanilla =
					l_product != null &&
					l_product.getBool("plain_vanilla");

				grdNameType.setVisible(is_plain_vanilla);

				dtApp.setRow(0);
				dtApp.newRow(false);
				dtAppnInput.bind(l_product.getText("id"), false);
				clearAppInput();
				dtApp.setField("broker_id", l_broker["id"]);
				dtApp.setField("product_id", l_product["id"]);
				dtApp.setField("ccy", l_product["ccy"]);
				panelIPPSelection.Enabled = false;
				label6.Enabled = true;
				// Credit is allowed for HKD, or for any currency when the open API applies to a
				// NorroDor iPeer broker.
				rdBtnCredit.Enabled = dtApp.getText("ccy") == "HKD" || (AppConfig.IPO_OPEN_API_URL != "" && AppInfo.isGoMoreiPeerIPOBroker);
				lbl52.Visible = AppConfig.getBool(AppConfig.IPO_SHOW_INTEREST_MTD);
				txtInterestRateMTD.Visible = AppConfig.getBool(AppConfig.IPO_SHOW_INTEREST_MTD);

				lookupBroker.ReadOnly = true;
				lookupIPO.ReadOnly = true;

				txtQty.Enabled = true;
				txtRatio.Enabled = true;
				grdSummary.setSelect("balance=0");
				tbNew.Visible = false;
			}

			// Update broker default group
			if (l_ipo != null && l_broker != null && !String.IsNullOrWhiteSpace(l_broker.getText("default_ipo_group_id")))
			{
				// The broker's default group is applied only when an IPO was found and the broker
				// row has a non-blank default.
				dtApp.setText("group_id", l_broker.getText("default_ipo_group_id"));
			}

			// restore last setting of rd credit
			if (AppInfo.isGoMoreiPeerIPOBroker) dtApp.setText("rd_cr", AppConfig.IPO_APPN_INPUT_REDEBIT_USER);
		}

		/// <summary>
		/// An empty or null table shows 0. A DBNull value becomes an empty string, which
		/// decimal.Parse rejects with a FormatException.
		/// </summary>
		private void updateAvailLoan(DataTable a_table)
		{
			decimal l_avail = 0;
			if (a_table != null && a_table.Rows.Count > 0)
			{
				l_avail = decimal.Parse(a_table.Rows[0]["available_amt"].ToString());
			}

			this.uiAppAvailableLoanAmt.setDoubleValue((double)l_avail);
		}

		private void txtQty_Validating(object sender, CancelEventArgs e)
		{
			if (AppInfo.c.isStock(dtApp.getText("product_type_code")))
			{
				SubscriptionCalculation.validateQty(txtBoardLotEntry, dtApp.getInt("min_qty"), AppInfo.v._msValidationMessages, e);
			}
		}

		private void txtQty_Validated(object sender, EventArgs e)
		{
			calcAmount();
		}

		/// <summary>
		/// Nothing is recalculated unless IPO_APPLY_AVAIL_LOAN_CALC is on. A read-only row is
		/// committed through calcOthers, an editable one through ENDEDIT; calcOthers then runs
		/// again before the available loan is refreshed.
		/// </summary>
		private void calcAmount()
		{
			if (AppConfig.getBool(AppConfig.IPO_APPLY_AVAIL_LOAN_CALC))
			{
				//This should be done to ensure the calc is done before checking the cacc
				if (dtApp.getRow(0).IsReadOnly)
					calcOthers();
				else
					dtApp.getRow(0).ENDEDIT();

				if (isEnableIPOCacc() == false)
				{
					if (dtApp.getRow(0).isNullOrEmpty("cb1"))
					{
						MessageBox.Show(this, "IPO Cacc setting for broker " + dtApp.getRow(0).getText("broker_name") + " does not existed. Please ask DealMaker setup.");
						return;
					}
				}


				calcOthers();
				updateAvailLoan(AppInfo.v.getAvailableLoanAmt(_isAutoFilledIPO));
			}
		}

		/// <summary>
		/// Unlike the desktop form, no loan or deposit amounts are recalculated here; only interest
		/// fields are.
		/// </summary>
		private void calcOthers()
		{
			dtApp.getRow(0).setLock(false);// to resolve Application is not editable.
			dtApp.getRow(0).ENDEDIT();
			dtApp.getRow(0).setLock(true);
			calcInterest();
		}

		/// <summary>
		/// float.Parse throws if interest_rate is blank or not numeric, so this path needs a rate
		/// on the row.
		/// </summary>
		private void calcInterest()

		{
			if(AppInfo.isGoMoreiPeerIPOBroker == true)
			{
				// For NorroDor iPeer brokers the entered rate is used as the annual rate directly,
				// with no adjustment for application number or IPO factor.
				dtApp.setDecimal("interest_rate_pa", dtApp.getDecimal("interest_rate"));
			}
			else
			{
				decimal l_interest_rate = AppInfo.pFun.getFixedRate(float.Parse(dtApp.getText("interest_rate")));
				decimal l_appn_no = AppInfo.v.getAppNo(dtApp.getText("id"), dtApp.getText("settlement_date"));
				decimal l_ipo_f = AppInfo.v.getIPOFactor(dtApp.getText("settlement_date"));
				decimal l_interest_rate_pa = AppInfo.v.getIncreaseLoanIntRateAPPNO(l_appn_no, l_interest_rate, l_ipo_f);
				dtApp.setDecimal("interest_rate_pa", l_interest_rate_pa);
			}

			// With EDT-based calculation, IPOUtil works on the whole row using the estimated gross
			// share for qty and the system date.
			if (AppInfo.isIPOEDTBasedCalc)
			{
				IPOUtil.calculate(dtApp, AppInfo.v.estGrossShare(dtApp.getInt("qty")), AppInfo.c.getSystemDate());
			}
		}

		private void txtRatio_Validated(object sender, EventArgs e)
		{
			calcAmount();
		}

		private void btnSend_Click(object sender, EventArgs e)
		{

			// A missing broker or IPO stops the send after getLookupIPO has already shown its
			// message.
			if (getLookupIPO() == null)
			{
				return;
			}

			string l_number = "10";

			IPOPaxLiq.setIPOMiniQty(l_number);


			UIDataSet l_rules = new UIDataSet(this.ParentForm);
			// The rule query's three parameters are filled from the current application row and
			// the IPO record type.
			l_rules.bind("select * from input_rule where product_function=:_product_function " +
						"and record_type=:_record_type and product_code=:_product_code");
			l_rules.setText("_product_function", dtApp.getText("product_function"));
			l_rules.setText("_record_type", MtsConstants.APPLICATION_IPO_TYPE);
			l_rules.setText("_product_code", dtApp.getText("product_code"));

			int l_apply_all = 0;
			// The apply-all flag depends on the minimal-app setting here, not on form mode as in
			// the desktop form.
			if (AppInfo.isAppMinimal)
			{
				l_apply_all = 0;
			}
			else
			{
				l_apply_all = 1;
			}
			IPOPaxLiq.makeAppApplication_0(l_rules, l_apply_all, lookupBroker.getText());
		}

		/// <summary>
		/// Clearing the auto-fill flag first lets the next open load an application normally
		/// instead of only repointing the lookup.
		/// </summary>
		private void tbNew_ActionPerformed(object sender, EventArgs e)
		{
			this.isIPOAutoFilled = false;

			foreach (DataSetControl l_dsc in m_datasetControls)
			{
				l_dsc.clearRows();
			}

			tbOpen.Visible = false;
			tbPost.Visible = true;
			tbNew.Visible = true;
			txtQty.Enabled = true;

			panelIPPSelection.Enabled = true;

			lookupBroker.disableData();
			lookupIPO.disableData();
		}

		/// <summary>
		/// On failure the error text is taken from the EQNAPP_ERRMSG field of the message body and
		/// success is not reported.
		/// </summary>
		private void receiver_MessageReceived(object sender, BroadcastReceiverEventArgs e)
		{
			if (!GPConstants.isGPOperationSuccess(e.Message))
			{
				MessageBox.Show("Input application failed \r\n" + e.Message.Body.get(GPConstants.EQNAPP_ERRMSG));
				return;
			}

			MessageBox.Show("Input application successfully.");
		}

		private void txtInterestRate_Validated(object sender, EventArgs e)
		{
			calcAmount();
		}

		private void comboQty_ValueChanged(object sender, EventArgs e)
		{
			tpReview.SelectedIndex = 1;
			string l_qty = comboQty.Text;
			debugOut("l_qty = ", l_qty);

			// An empty selection keeps the previous quantity, but the amount is still
			// recalculated.
			if (l_qty !="")
				dtApp.setField("qty", l_qty);

			calcAmount();
		}

		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Example: ccy USD with an open API URL and isGoMoreiPeerIPOBroker true enables credit;
		/// HKD with that flag true but no URL disables it; HKD with the flag false enables it.
		/// </summary>
		private void txtCcy_Validated(object sender, EventArgs e)
		{
			if (dtApp.getText("ccy") != "HKD") rdBtnCredit.Enabled = AppConfig.IPO_OPEN_API_URL != "" && AppInfo.isGoMoreiPeerIPOBroker;
			else
			{
				if (AppConfig.IPO_OPEN_API_URL != "" && AppInfo.isGoMoreiPeerIPOBroker) rdBtnCredit.Enabled = true;
				else if (AppInfo.isGoMoreiPeerIPOBroker) rdBtnCredit.Enabled = false;
				else rdBtnCredit.Enabled = true;
			}
		}

		/// <summary>
		/// Nothing runs on an empty data set; otherwise the credit option follows the same currency
		/// rules as txtCcy_Validated before the amount is recalculated.
		/// </summary>
		private void txtAppAmt_TextChanged(object sender, EventArgs e)
		{
			if (!dtApp.empty())
			{
				if (dtApp.getText("ccy") != "HKD") rdBtnCredit.Enabled = AppConfig.IPO_OPEN_API_URL != "" && AppInfo.isGoMoreiPeerIPOBroker;
				else
				{
					if (AppConfig.IPO_OPEN_API_URL != "" && AppInfo.isGoMoreiPeerIPOBroker) rdBtnCredit.Enabled = true;
					else if (AppInfo.isGoMoreiPeerIPOBroker) rdBtnCredit.Enabled = false;
					else rdBtnCredit.Enabled = true;
				}

				calcAmount();
			}
		}

		/// <summary>
		/// The rate is written to the first product row, then tbOpen is clicked so the application
		/// is rebuilt with it.
		/// </summary>
		private void alterInterestRate()
		{
			string l_intRate = txtInterestRate.Text;
			AppInfo.v.updateIPOInterestRate(dtProduct.getRow(0), l_intRate);
			AppInfo.f.uiPerformClick(tbOpen);
		}

		/// <summary>
		/// The alter flag is committed with ENDEDIT before recalculating, so calcAmount works on a
		/// committed row.
		/// </summary>
		private void AlterIPOCalc()
		{
			dtApp.getRow(0).setField("ipo_calc_alter", true);
			dtApp.getRow(0).ENDEDIT();
			calcAmount();
		}

		private bool isEnableIPOCacc()
		{
			return true;
		}

		/// <summary>
		/// Example: a start of 10:00 today checked at 09:00 fails the time test but passes on the
		/// date test, so it is effective if expiry is not on an earlier date. Both arguments must
		/// be DateTime values or the casts throw.
		/// </summary>
		private bool isEffective(object start_date, object expiry_date)
		{
			bool l_status = false;
			DateTime now = DateTime.Now;
			DateTime l_start_date = (DateTime)start_date;
			DateTime l_expiry_date = (DateTime)expiry_date;
			if ((l_start_date <= now || l_start_date.Date == DateTime.Today) && l_start_date.Date <= l_expiry_date.Date)
			{
				l_status = true;
			}
			return l_status;
		}
	}
}
