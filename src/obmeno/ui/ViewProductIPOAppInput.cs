/*
 * Builds one IPO application for the current institution's broker. Opening loads a template row
 * for the IPO chosen in the lookup, and edits to quantity, ratio, rate or amount recompute loan,
 * deposit and interest on row 0 of dtApp. tbOpen_ActionPerformed must run before the calculation
 * handlers, because they read that row. When auto-fill is set, opening first moves the lookup to
 * the auto-filled product. btnSend_Click binds the IPO's input rules for IPOPaxLiq, and
 * receiver_MessageReceived reports success or the error text of an incoming message.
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
	public partial class ViewProductIPOAppInput : UIFunctionFormView
	{
		/// <summary>
		/// tbOpen_ActionPerformed reads the auto-fill state and getAvailableLoanAmt receives it;
		/// tbNew_ActionPerformed turns it off.
		/// </summary>
		bool _isAutoFilledIPO = false;
		string _autoFilledProductCode = null;

		public bool isIPOAutoFilled { get { return this._isAutoFilledIPO; } set { this._isAutoFilledIPO = value; } }
		public string autoFilledProductCode { get { return this._autoFilledProductCode; } set { this._autoFilledProductCode = value; } }

		public ViewProductIPOAppInput()
		{
			InitializeComponent();
		}

		/// <summary>
		/// MODE decides l_apply_all in btnSend_Click: it is 0 for the two admin mode names and 1
		/// for any other mode.
		/// </summary>
		public ViewProductIPOAppInput(string a_mode)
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

		/// <summary>
		/// a_msg becomes part of a composite format string, so any braces in it are read as format
		/// items.
		/// </summary>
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

			// add for IPO OPEN API 09-09-2021
			if (AppInfo.isGoMoreiPeerIPOBroker && !AppInfo.isAppMaster) AppInfo.f.uiPerformClick(tbFilter);

			txtIDNo.assignIDTypeAndEntityType(
				MtsConstants.IDTYPE_HKID, MtsConstants.IDTYPE_BRNO, MtsConstants.IDTYPE_CR,
				MtsConstants.IDTYPE_CI, MtsConstants.IDTYPE_PASSPORT);

			// verify if the code is STOCK CONNECT if so we need to leave the packages null
			// as those box are disallowed to fill
			txtCreditLimitPkg.SetValue(null, true);
			txtResidual1Pkg.SetValue(null, true);
			txtResidual2Pkg.SetValue(null, true);
			txtResidual3Pkg.SetValue(null, true);

			// add for IPO OPEN API 09-09-2021
			if (AppInfo.isGoMoreiPeerIPOBroker && !AppInfo.isAppMaster)
			{
				// Hide all the grids that are dependent on uiAppAvailableLoanAmt and uiAppDepositLoanAmt to do IPO loan calculation
				splitContainerIndividualWebview.Panel1.Hide();
				splitContainerIndividualAppliction.Panel1.Hide();
				// Move Product Code to first-column and Product Name to second-column in IPO Product Status grid to suit IPO OPEN API requirements
				grdIPOStatus.GridEXControl.RootTable.Columns["product_code"].Position = 0;
				grdIPOStatus.GridEXControl.RootTable.Columns["product_name"].Position = 1;
			}


			//advise user of this unless Cacc is null
			txtCacc.Visible = !String.IsNullOrWhiteSpace(txtCreditLimitPkg.Text) || pnlCacc.Visible;
			label28.Visible = txtCacc.Visible;

			base.initializeUI();

			panelQty.Visible = !AppConfig.getBool(AppConfig.HIDDEN_FIELD_ENABLE);
			AppInfo.f.uiSetDefaultPrivilege(this);
			lookupIPO.DataFilter = null;
			lookupIPO.refresh();

			DataTable l_nametype = AppInfo.v.getResultInIPODist();
			gridEXDataResult.DropDowns["return_type"].SetDataBinding(l_nametype, "");

			string l_min_qty = AppInfo.v.getOptionValue(AppConfig.APP_MIN_BOARDLOT);
			txtMinQty.Text = l_min_qty;

			// isEnableIPOCacc returns true, so label32 simply follows txtCaccIfAny's visibility.
			label32.Visible = isEnableIPOCacc() && txtCaccIfAny.Visible;

			// The bulk order starts cleared: broker order type, id -1 and quantity 0, with the
			// bulk panel hidden.
			dtApp.setInt("bulk_order_type_code", AppInfo.c.getBulkOrderTypeCode("broker"));
			dtApp.setInt("bulk_order_id", -1);
			dtApp.setInt("bulk_order_qty", 0);
			txtBulkOrderQty.Value = 0;
			txtBulkOrderDesc.Text = "Clear";
			panelBulk.Visible = false;

			tpReview.SelectedIndex = 1;
			pnlSot.Visible = false;
			lblSot.Visible = false;
			// The condition 1 = 2 matches no row, so dtAppnInput gets the table's columns but no
			// data until tbOpen binds it to a product.
			dtAppnInput.bind("select * from appn_input where 1 = 2");
			lbl42.Visible = !AppConfig.getBool(AppConfig.IPO_SHOW_BALANCE_BULK_ORDER);
		}

		private void clearAppInput()
		{
			dtApp.newRow();
		}

		/// <summary>
		/// Each failure shows a message and returns null, and callers treat null as abort. The IPO
		/// lookup is limited to the chosen broker's id, so a null product code there means either
		/// no IPO was picked or the broker has no quota.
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
		/// Returns the first IPO from getOpenIPO, or null when the list is empty.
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
		/// The row and both grids are cleared first, so an aborted open still leaves them empty. A
		/// successful open binds the template's Body table, fills broker, product and currency,
		/// locks both lookups and hides tbNew. The broker's default group is applied last.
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
				// With auto-fill on and the lookup not yet on the auto-filled IPO, this call only
				// sets the lookup to it and returns; the application is loaded on a later open.
				if (_isAutoFilledIPO && l_ipo.getText("product_code") != _autoFilledProductCode)
				{
					DataRow l_autoFilledIPOInfo = AppInfo.v.getIPOByProductCode(_autoFilledProductCode);
					// A null result means the auto-filled product cannot be found; the open ends
					// with a warning and leaves the lookup unchanged.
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

				dtApp.bind(l_app.Tables["Body"]);

				// The lookup row is the product, so the product null check can never be true here.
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
				// dtAppnInput, left empty by initializeUI, is bound here to this product's id.
				dtAppnInput.bind(l_product.getText("id"), false);
				clearAppInput();
				dtApp.setField("broker_id", l_broker["id"]);
				dtApp.setField("product_id", l_product["id"]);
				dtApp.setField("ccy", l_product["ccy"]);
				panelIPPSelection.Enabled = false;
				label6.Enabled = true;
				rdBtnDebit.Enabled = true;

				lookupBroker.ReadOnly = true;
				lookupIPO.ReadOnly = true;

				txtQty.Enabled = true;
				txtRatio.Enabled = true;
				// The summary grid is filtered to rows whose balance is 0.
				grdSummary.setSelect("balance=0");
				tbNew.Visible = false;
			}

			// Update broker default group
			if (l_ipo != null && l_broker != null && !String.IsNullOrWhiteSpace(l_broker.getText("default_ipo_group_id")))
			{
				dtApp.setText("group_id", l_broker.getText("default_ipo_group_id"));
			}
		}

		/// <summary>
		/// An empty or null table shows 0. decimal.Parse throws FormatException on a DBNull or
		/// non-numeric available_amt.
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

		/// <summary>
		/// The quantity is checked against min_qty only for stock products, and validateQty
		/// receives e, through which it can cancel the validation.
		/// </summary>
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
		/// Does nothing unless IPO_APPLY_AVAIL_LOAN_CALC is on. Row 0 is committed first, through
		/// calcOthers when it is read-only and through ENDEDIT otherwise. The cb1 check is skipped
		/// because isEnableIPOCacc returns true. The method ends by recalculating and refreshing
		/// the available loan for the current auto-fill state.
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
		/// Row 0 is unlocked only long enough to commit pending edits. calcLoanDeposit runs on both
		/// sides of calcInterest because interest uses loan_amt from the first pass, and a gift
		/// application's deposit includes the resulting interest_due.
		/// </summary>
		private void calcOthers()
		{
			dtApp.getRow(0).setLock(false);// to resolve Application is not editable.
			dtApp.getRow(0).ENDEDIT();
			dtApp.getRow(0).setLock(true);
			calcLoanDeposit();
			calcInterest();
			calcLoanDeposit();

			//the following field must be updated last in order to avoid recursive recalc
			dtApp.getRow(0).updateFieldsToAcceptChanges();
		}

		/// <summary>
		/// loan = loan_ratio × (sub_amt + sub_fee). deposit = (sub_amt + sub_fee) − loan +
		/// other_fee, plus interest_due only when gift_flag is "1". Example: sub_amt 10000, sub_fee
		/// 100, ratio 0.9, other_fee 50 and no gift give a loan of 9090 and a deposit of 1060.
		/// </summary>
		private void calcLoanDeposit()
		{
			decimal l_sub_amt = dtApp.getDecimal("sub_amt");
			decimal l_loan_ratio = dtApp.getDecimal("loan_ratio");
			decimal l_sub_fee = dtApp.getDecimal("sub_fee");
			decimal l_interest_due = dtApp.getDecimal("interest_due");
			decimal l_other_fee = dtApp.getDecimal("other_fee");

			decimal l_sub_amt_after_fee = l_sub_amt + l_sub_fee;
			decimal l_loan_amt = l_loan_ratio * l_sub_amt_after_fee;
			decimal l_dep_amt = l_sub_amt_after_fee - l_loan_amt +
			(dtApp.getText("gift_flag") == "1" ? l_interest_due : 0) +
			 l_other_fee;

			dtApp.setField("loan_amt", l_loan_amt);
			dtApp.setField("deposit_amt", l_dep_amt);
		}

		/// <summary>
		/// Turns the entered rate, the application number and the settlement-date factor into an
		/// annual rate, then estimates interest on loan_amt from today to loan_due_date. When
		/// isIPOEDTBasedCalc is set, IPOUtil.calculate sets the results and the estimate is not
		/// stored. The decimal casts require boxed decimals, and float.Parse throws on a blank
		/// rate.
		/// </summary>
		private void calcInterest()
		{
			decimal l_interest_rate = AppInfo.pFun.getFixedRate(float.Parse(dtApp.getText("interest_rate")));
			decimal l_appn_no = AppInfo.v.getAppNo(dtApp.getText("id"), dtApp.getText("settlement_date"));
			decimal l_ipo_f = AppInfo.v.getIPOFactor(dtApp.getText("settlement_date"));
			decimal l_interest_rate_pa = AppInfo.v.getIncreaseLoanIntRateAPPNO(l_appn_no, l_interest_rate, l_ipo_f);
			dtApp.setDecimal("interest_rate_pa", l_interest_rate_pa);

			int l_days = AppInfo.v.getDaysForInterest(DateTime.Today, ((DateTime)dtApp.getField("loan_due_date")).Date);
			decimal l_esti_int = AppInfo.v.getInterestAmt((decimal)dtApp.getField("loan_amt"), (int)l_days,
				(decimal)dtApp.getField("interest_rate_pa"));

			if (AppInfo.isIPOEDTBasedCalc)
			{
				IPOUtil.calculate(dtApp, AppInfo.v.estGrossShare(dtApp.getInt("qty")), AppInfo.c.getSystemDate());
			}
			else
			{
				dtApp.setField("interest", l_esti_int);
				dtApp.setField("interest_due", l_esti_int);
			}
		}

		private void txtRatio_Validated(object sender, EventArgs e)
		{
			calcAmount();
		}

		/// <summary>
		/// Aborts when getLookupIPO fails. Otherwise it sets the minimum quantity text to "10" and
		/// binds the input_rule rows for the application's product function, the IPO record type
		/// and the product code. It passes those rules and the broker text to makeAppApplication_0.
		/// </summary>
		private void btnSend_Click(object sender, EventArgs e)
		{

			if (getLookupIPO() == null)
			{
				return;
			}

			string l_number = "10";

			IPOPaxLiq.setIPOMiniQty(l_number);


			UIDataSet l_rules = new UIDataSet(this.ParentForm);
			l_rules.bind("select * from input_rule where product_function=:_product_function " +
						"and record_type=:_record_type and product_code=:_product_code");
			l_rules.setText("_product_function", dtApp.getText("product_function"));
			l_rules.setText("_record_type", MtsConstants.APPLICATION_IPO_TYPE);
			l_rules.setText("_product_code", dtApp.getText("product_code"));

			int l_apply_all = 0;
			if (MODE == "MTS.INPUT.MANUAL.IPO.ADMIN" || MODE == "INPUT.IBIPO.ADMIN")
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
		/// Turns auto-fill off and empties every dataset control. It then swaps Open for Post on
		/// the toolbar, enables quantity and IPP selection and disables both lookups.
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
		/// A failed operation shows the EQNAPP_ERRMSG field of the message body; any other message
		/// is reported as a success.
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

		/// <summary>
		/// The combo text is written into qty without parsing, and the amounts are recalculated.
		/// </summary>
		private void comboQty_ValueChanged(object sender, EventArgs e)
		{
			tpReview.SelectedIndex = 1;
			string l_qty = comboQty.Text;
			debugOut("l_qty = ", l_qty);

			dtApp.setField("qty", l_qty);

			calcAmount();
		}

		private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
		{
			checkPhonePassword();
		}

		/// <summary>
		/// Credit is allowed only for HKD; any other currency, including an empty one, disables it.
		/// </summary>
		private void txtCcy_Validated(object sender, EventArgs e)
		{
			if (dtApp.getText("ccy") != "HKD") rdBtnCredit.Enabled = false;
			else rdBtnCredit.Enabled = true;
		}

		/// <summary>
		/// Unless isNoPhoneLoan is set, a zero sub_amt with blank amount text is reset to 0 and
		/// nothing is recalculated. Otherwise, when the dataset is not empty, the HKD credit rule
		/// is applied again and the amounts are recalculated.
		/// </summary>
		private void txtAppAmt_TextChanged(object sender, EventArgs e)
		{
			if (!AppInfo.isNoPhoneLoan && dtApp.getDecimal("sub_amt") == 0 && dtApp.getText("amt").Trim() == "")
			{
				dtApp.setDecimal("sub_amt", 0);
				return;
			}

			if (!dtApp.empty())
			{
				if (dtApp.getText("ccy") != "HKD") rdBtnCredit.Enabled = false;
				else rdBtnCredit.Enabled = true;

				calcAmount();
			}
		}

		/// <summary>
		/// Saves the entered rate for the first product row, then reopens through tbOpen so that
		/// the application is rebuilt.
		/// </summary>
		private void alterInterestRate()
		{
			string l_intRate = txtInterestRate.Text;
			AppInfo.v.updateIPOInterestRate(dtProduct.getRow(0), l_intRate);
			AppInfo.f.uiPerformClick(tbOpen);
		}

		/// <summary>
		/// A blank Cacc clears the password box, and a known Cacc copies its stored phone password
		/// into phone_pw. For an unknown Cacc, "*" from a broker-type IPO passes. Otherwise bypass
		/// is possible inside the subscription window or before the close date, and it sets
		/// phone_pw to "*" only when the password flag is on. Example: with the flag off, an
		/// unknown Cacc inside the window returns "".
		/// </summary>
		private string checkPhonePassword()
		{
			if (txtCacc.Text.Trim() == "")
			{
				txtPhonePW.Text = "";
				return "";
			}

			DataRow l_desc = AppInfo.c.getCheckPhonePassword(AppInfo.c.inst_code, txtCacc.Text);

			if (l_desc == null)
			{
				bool l_has_password = false || AppInfo.c.IRS_RESPONSE.getBool("passw_chk_flag");
				if (txtCacc.Text.Trim() == "*" && AppInfo.isBrokerTypeIPO) return "";

				if (l_has_password)
				{
					MessageBox.Show("CAcc Not Valid");
				}

				// Both lookup values must be DateTime; a null or other value makes the unboxing
				// cast throw.
				DateTime start = (DateTime)lookupIPO.DataValue("start_date");
				DateTime end = (DateTime)lookupIPO.DataValue("close_date");
				DateTime now = DateTime.Today;

				bool l_can_set_bypass = false;
				if ((start.Date < now.Date || start.Date == now.Date) &&
					(AppInfo.v.getDBDateTime().TimeOfDay < AppInfo.v.getIPODayCutoffTime(now.Date, this.ParentForm, grpMarketStatus).TimeOfDay &&
					AppInfo.v.getDBDateTime().TimeOfDay >= AppInfo.c.IPO_SUB_OPEN_TIME))
				{
					l_can_set_bypass = true;
				}
				else if (now.Date < end.Date)
				{
					l_can_set_bypass = true;
				}
				else
				{
					return "CAcc Not Valid";
				}

				if (l_can_set_bypass && l_has_password)
				{
					txtPhonePW.Text = "*";
					dtApp.setField("phone_pw", "*");
					return "CAcc Not Valid";
				}
			}
			else
			{
				dtApp.setField("phone_pw", l_desc.getText("phone_password"));
			}

			return "";


		}

		/// <summary>
		/// Marks row 0 with ipo_calc_alter, commits it and recalculates.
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
		/// True when the start is already past or falls today, and the start day is not after the
		/// expiry day. Example: a start today at 18:00, checked at 09:00, counts as effective
		/// because the date matches. The casts throw on a null or non-DateTime argument.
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

		/// <summary>
		/// Calls calcOthers directly, which bypasses calcAmount's configuration switch, its Cacc
		/// check and its available-loan refresh.
		/// </summary>
		private void txtAmt_ValueChanged(object sender, EventArgs e)
		{
			calcOthers();
		}
	}
}
