/*
 * Editor for one IPO application row; change handlers keep its quantity, amount, application
 * amount, loan ratio and loan amount fields consistent. initializeUI wires those handlers. A valid
 * quantity runs AlterIPOCalc for charges, interest and the board fee, a ratio change recomputes
 * the application and loan amounts, an amount change recomputes the ratio, and a validated
 * application amount back-solves the quantity. calcLoan derives the amount, application amount,
 * price and loan ratio from the row's IPO columns whenever the bound row changes. On OK, empty
 * acc_type values are defaulted and the base class saves in insert or update mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using lib;
using lib.dde;
using lib.model;
using lib.ui;
using lib.ui.appform;
using lib.ui.events;
using lib.util;
using mts.dde;
using mts.model;

namespace obmeno.ui.view
{
	public partial class ViewProductIPOAppDetailInput3 : UIDetailDataRowInputView
	{
		public ViewProductIPOAppDetailInput3()
		{
			InitializeComponent();
		}

		private void init()
		{
			// Both the loan amount and the quantity re-run AlterIPOCalc on every value change.
			txtLoanAmt.ValueChanged += (s, e) => AlterIPOCalc();
			txtQty.ValueChanged += (s, e) => AlterIPOCalc();
		}

		private void ViewProductIPOAppDetailInput_ProtectKeyFields(object sender, EventArgs e)
		{
			// When qty_changed is "old", every mapped text box and grid edit control becomes
			// read-only and every combo is disabled; any other value makes them editable again.
			if (dataRow != null)
				foreach (object o in fieldMap.Values)
				{
					if (o is TextBox)
						((TextBox)o).ReadOnly = "old".Equals(dataRow["qty_changed"]);
					if (o is Janus.Windows.GridEX.EditControls.EditControl)
						((Janus.Windows.GridEX.EditControls.EditControl)o).ReadOnly = "old".Equals(dataRow["qty_changed"]);
					if (o is ComboBox)
						((ComboBox)o).Enabled = !"old".Equals(dataRow["qty_changed"]);
				}
		}

		protected virtual void ViewProductIPOAppDetailInput_BeforeOK(object sender, EventArgs e)
		{
			// Runs calcAmount before the OK logic so that the group application amount and credit
			// used are current.
			calcAmount();
		}

		protected override void btnOK_Click(object sender, EventArgs e)
		{
			IEnumerable<lib.dde.DapperDO> states = lib.dde.DapperDO.allStates;

			foreach (lib.dde.DapperDO state in states)
			{
				// When not dirty, only the select state is visited, otherwise every state; in both
				// cases only modification data sets are processed.
				if (isDirty == false)
					if (state != lib.dde.DapperDO.SelectState)
						continue;

				if (!(state is ModificationDataSet))
					continue;

				foreach (DataRow row in state.Tables[0].Rows)
				{
					// DBNull passes the first check, but Convert.ToString turns it into an empty
					// string, so both null and empty acc_type values become "CSA".
					if (row["acc_type"] == null || Convert.ToString(row["acc_type"]) == "")
						row["acc_type"] = "CSA";
				}
			}

			if (ViewDataRowInput.INSERT_MODE == currentEditMode)
			{
				base.btnOK_Click(null, null);
			}
			else if (ViewDataRowInput.UPDATE_MODE == currentEditMode)
			{
				base.btnOK_Click(null, null);
			}
			else
			{
				// In view mode nothing is saved; the assertion only fires in debug builds, and
				// only for a mode that is none of the three.
				Debug.Assert(ViewDataRowInput.VIEW_MODE == currentEditMode);
			}
		}

		private void ViewProductIPOAppDetailInput_DataRowChanged(object sender, EventArgs e)
		{
			if (dataRow != null)
			{
				// call calcXXX() to re-calc all other columns value
				if (dataRow.Table.Columns.Contains("qty_changed"))
				{
					calcLoan();
				}
			}
		}

		private void debugOut(object a_msg, params object[] a_param)
		{
			if (dataRow != null)
			{
				for (int i = 0; i < a_param.Length; i++)
				{
					// String parameters name columns: "qty" is looked up as "@qty" and appended as
					// "qty=<value>", with null when that column is missing. Other parameters print
					// as "x=x", and with no row only the message itself is written.
					if (a_param[i] is string)
					{
						string token = a_param[i] as string;

						if (token.StartsWith("@") != true)
							token = "@" + token;

						Object val = dataRow.Table.Columns.Contains(token) ? dataRow[token] : null;
						a_msg += a_param[i] + "=" + val + " ";
					}
					else
					{
						a_msg += a_param[i] + "=" + a_param[i] + " ";
					}
				}
			}
			Debug.WriteLine(a_msg);
		}

		private void calcLoan()
		{
			DataRow row = dataRow;

			if (row != null)
			{
				// The quantity control must hold an int, and ipo_price and bought_price must hold
				// decimals, or these casts throw.
				int qty = (int)txtQty.getValue();
				decimal px = (decimal)row["ipo_price"];
				decimal expPx = 0;

				// A wheel transaction short-circuits to a 100 percent loan ratio. Otherwise the
				// ratio is 0 unless bought_price and quantity are both positive and the account
				// check below passes.
				if (!"Y".Equals(row["wheel_trx"]))
				{
					expPx = (decimal)row["bought_price"];

					if (expPx > 0 && qty > 0)
					{
						// Passes for non-supplementary accounts, and for supplementary ones when
						// the CCA scheme is off or the CCA account type upper-cases to "T".
						if ("N".Equals(row["is_supplementary_account"]) ||
								(!"N".Equals(row["is_supplementary_account"]) &&
								(!ConfigConst.IPO_CCA_SCHEME_ENABLED ||
								 "T".Equals(
										 Convert.ToString(cmbCCAAccType.SelectedValue)
												 .ToUpper(),
										 StringComparison.CurrentCulture))))
						{
							// acb_diff and acs_diff are used instead of last_done_diff and cum_vol_diff
							// for calculating appAmt. acb_diff and acs_diff will be
							// zero if all limit orders are executed at IPO price.
							var orderBookGenerated =
									"IPO_ORDER_BOOK".Equals(row["book_type"]);

							txtSizeAdj.setValue(Convert.ToInt32(row["excess_subs_shares"]));

							int buyOneSizeAdj =
									orderBookGenerated ? (int)txtQty.getValue() : 0;

							// Order-book rows subtract the quantity itself. With px 10, qty 1000
							// and 200 excess shares the amount is 10 × 1200 = 12000, but in an
							// order book it is 10 × (1000 + 200 − 1000) = 2000.
							txtAmt.setValue(px * (qty + (int)txtSizeAdj.getValue() - buyOneSizeAdj));

							decimal acbDiff = 0;
							decimal acsDiff = 0;

							// The spread adjustment is replaced only when both diffs are strings
							// that parse; otherwise the control keeps its previous value.
							if (decimal.TryParse(row["acb_diff"] as string, out acbDiff)
									&& decimal.TryParse(row["acs_diff"] as string, out acsDiff))
								txtSpreadAdj.Value = acsDiff - acbDiff;

							decimal sppAdj = 0;
							DapperDO.getOneFieldFromResult("spp", out sppAdj);
							decimal oddSppAdj = 0;
							DapperDO.getOneFieldFromResult("odd_spp", out oddSppAdj);

							// Passes the size adjustment net of the order-book quantity, plus an
							// order-book flag of 1 or 0 and the IPO currency.
							var appAmt = getAppAmtPrecise(px, oddSppAdj, sppAdj, qty, 
								(int)txtSizeAdj.getValue() - buyOneSizeAdj, (decimal)txtSpreadAdj.Value, 
								(int)( orderBookGenerated ? 1 : 0), ipoCurrencyValue);

							txtAppAmt.setValue(appAmt);

							// Order-book rows lower the price by qty × spread; other rows keep the
							// IPO price.
							txtPrice.Value = px - buyOneSizeAdj * (decimal)txtSpreadAdj.Value;
							// Only a whole-number price parses as an int, so a price such as 10.5
							// leaves last_done_i and the price source unchanged. A changed whole
							// price switches the source to "P", and last_done_i must hold an int
							// for the comparison cast.
							if (int.TryParse(Convert.ToString(txtPrice.Value), out int inputPrice))
							{
								if (inputPrice != (int)row["last_done_i"])
									txtPriceSource.SelectedValue = "P";

								row["last_done_i"] = inputPrice;
							}

							// The ratio is loan ÷ application amount × 100, rounded to two places;
							// 5000 against 12000 gives 41.67, and a zero application amount yields
							// 0.
							txtLoanRatio.setValue(
									appAmt == 0
											? 0
											: Math.Round((decimal)(txtLoanAmt.getValue()
															  / txtAppAmt.getValue() * 100m),
													2));
						}
						else
							txtLoanRatio.SetDoubleValue(0);
					}
					else
						txtLoanRatio.SetDoubleValue(0);
				}
				else
					txtLoanRatio.SetDoubleValue(100);
			}
		}

		private void calcCharge()
		{
			decimal? handlingFee = txtHandlingFee.getValue() as decimal?;
			decimal? printingFee = txtPrintingFee.getValue() as decimal?;
			decimal? vettingFee = txtVettingFee.getValue() as decimal?;

			// This is lifted nullable addition, so if any one fee is not a decimal the total
			// becomes null.
			txtTotalCharge.setValue(handlingFee + printingFee + vettingFee);
		}

		private void calcInterest()
		{
			decimal? interestDay = txtInterestDay.getValue() as decimal?;
			decimal? interestRate = txtInterestRate.getValue() as decimal?;
			decimal? applyLoanAmt = txtLoanAmt.getValue() as decimal?;

			// Missing inputs count as 0, so the total is 0 rather than null.
			if (interestDay == null)
				interestDay = 0;
			if (interestRate == null)
				interestRate = 0;
			if (applyLoanAmt == null)
				applyLoanAmt = 0;

			// For example, 30 days at rate 5 on a loan of 100000 gives 30 × 5 × 100000 ÷ 36500 ≈
			// 410.96.
			decimal? totalInterest = (interestDay * interestRate * applyLoanAmt) / 36500;
			txtTotalInterest.setValue(totalInterest);
		}

		private void calcAmount()
		{
			decimal? amt = calcCreditLog("ipoGroupAppAmt");

			// A null or non-positive credit amount leaves the group application amount untouched,
			// while credit used is written either way.
			if (amt > 0)
				txtGroupAppAmt.SetDoubleValue(amt);

			txtCreditUsed.SetDoubleValue(lib.util.Utility.getNullableDecimal(amt));
		}

		public override void initializeUI()
		{
			txtCAccNo.init(txtCcy);
			txtCAccNo.addLookupValueChangedListener(
					new WeakLookupValueChangedListener(txtCacc_ValidatedValueChanged));
			txtPhonePassword.getContextMenu().restrictToIME = false;
			txtQty.Validating += txtQty_Validating;
			txtQty.Validated += txtQty_Validated;
			// A board lot change reuses the quantity's Validated handler, so the minimum-share
			// check and the recalculation run again.
			txtBoardLotSize.ValueChanged += txtQty_Validated;
			txtRatio.TextChanged += txtRatio_TextChanged;
			txtInterestRate.TextChanged += txtInterestRate_TextChanged;
			txtAmt.TextChanged += txtAmt_TextChanged;
			comboQty.ValueChanged += comboQty_ValueChanged;
			// The application-amount back-solve runs on Validated, not on every keystroke.
			txtAppAmt.Validated += txtAppAmt_TextChanged;

			txtCcy.addLookupValueChangedListener(
					new WeakLookupValueChangedListener(txtCcy_Validated));
			txtIpoCurrency.addLookupValueChangedListener(
					new WeakLookupValueChangedListener(txtCcy_Validated));
			txtCAccNo.setContextMenu(new ClientAccPopMenu(txtCAccNo));

			((UiSearchBox)(txtCAccNo.getControl("client_name"))).setContextMenu(
					new ClientAccPopMenu((UiSearchBox)txtCAccNo.getControl("client_name")));

			txtIpoCode.init(txtIpoCurrency);
			txtIpoId.init();
			txtCcy.init();

			cmbCCAAccType.initCombo("TYPE", "notation");
			// The CCA account type starts at "CSA", and calcLoan's supplementary check reads this
			// value.
			cmbCCAAccType.selectValue("CSA");

			cmbIpoStage.initCombo("IPO_APP_STAGE", "code", "notation", UiAppConst.CmbAddOption.BLANK);

			txtPriceSource.init("@price_src", false);
			txtPriceSource.fixPopList("P:W");
		}

        #region event-listeners

        private void txtQty_Validating(object sender, CancelEventArgs e)
        {
            int qtyValue;
            int boardLotSize;
            // Quantity must be a whole multiple of the board lot. 1500 against a lot of 1000
            // leaves 500, so validation is cancelled, a warning shows and the field is cleared.
            // Non-numeric input or a zero on either side skips the check.
            if (int.TryParse(txtQty.Text, out qtyValue) && int.TryParse(txtBoardLotSize.Text, out boardLotSize)
                && boardLotSize != 0 && qtyValue != 0 && qtyValue % boardLotSize != 0)
            {
                e.Cancel = true;
                UiFunc.showWarningMsg("message.owner.invalid.qty.mutiple", txtBoardLotSize.Text);
                txtQty.Text = "";
            }
        }

        private void txtQty_Validated(object sender, EventArgs e)
        {
            int qty = (int)txtQty.getValue();

            // Below the minimum, the quantity is raised to the minimum and calcLoan runs instead
            // of AlterIPOCalc; txtMinShare must hold an integer or Convert throws.
            if (qty < Convert.ToInt32(txtMinShare.Text))
            {
                Global.alert("message.below.min.share");
                txtQty.setValue(Convert.ToInt32(txtMinShare.Text));
                txtQty.Focus();
                txtQty.SelectAll();
                calcLoan();
                return;
            }

            AlterIPOCalc();

        }

        private void txtRatio_TextChanged(object sender, EventArgs e)
        {
			// The application amount's Validated handler is detached while the amount is set here,
			// so this update does not trigger the quantity back-solve; it is reattached
			// afterwards.
			txtAppAmt.Validated -= txtAppAmt_TextChanged;

			decimal updatedAppAmt = getAppAmt();
            txtAppAmt.setValue(updatedAppAmt);
            // For example, a ratio of 50 on an application amount of 12000 gives a loan of 6000.
            txtLoanAmt.setValue((decimal?)txtRatio.Value * updatedAppAmt / 100);

			txtAppAmt.Validated += txtAppAmt_TextChanged;
		}

        private void txtInterestRate_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtAmt_TextChanged(object sender, EventArgs e)
        {
			decimal decAmt = (decimal)txtAmt.getValue();
			charAmt.SetStringValue(OccBM.NumberToEnglish(decAmt));
			schAmt.SetStringValue(OccBM.NumberToChinese(decAmt));
			decimal appAmtValue = txtAppAmt.getValue() as decimal? ?? 0;
			// The ratio is amount ÷ application amount × 100, rounded to a whole number; 2000
			// against 12000 gives 16.67, shown as 17, and a zero or missing application amount
			// gives 0.
			txtRatio.Value = appAmtValue == 0 ? 0 : Math.Round(decimal.Divide(decAmt, appAmtValue) * 100, 0);
		}

        private void comboQty_ValueChanged(object sender, EventArgs e)
        {
            Debug.WriteLine("comboQty_ValueChanged");
            quantityTxtSetFocus();
        }

        private void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
        {
            quantityTxtSetFocus();
        }

        private void txtCcy_Validated(object sender, EventArgs e)
        {
            txtIpoCurrency.removeLookupValueChangedListener(new WeakLookupValueChangedListener(txtCcy_Validated));
        }

        private void txtAppAmt_TextChanged(object sender, EventArgs e)
        {
            Debug.WriteLine("txtAppAmt_TextChanged");

            if (dataRow != null)
            {

                decimal? ipoPrice = dataRow["ipo_price"] as decimal?;

                // The per-share cost adds the odd-lot and spread adjustments to the IPO price.
                // With price 10 and adjustments summing to 2, an amount of 12000 back-solves to
                // 1000 shares.
                decimal appPerShare = (ipoPrice ?? 0) + (decimal)(txtOddLotAdj.Value + txtSpreadAdj.Value);
                decimal odPerShare = (ipoPrice ?? 0);

                // Only the quotient of the allotment mode is worked out, so a per-share figure of
                // 0 that the mode does not use throws nothing.
                bool bareAllot = dataRow["ipo_loan_allot"].ToString().Equals("C");
                decimal appQty = bareAllot ? 0 : Math.Round(((decimal)txtAppAmt.getValue()) / appPerShare, 0);
                decimal odQty = bareAllot ? Math.Round(((decimal)txtAppAmt.getValue()) / odPerShare, 0) : 0;

                decimal qty;

                if (dataRow["ipo_loan_allot"].ToString().Equals("C"))
                {
                    qty = odQty;
                }
                else
                {
                    qty = appQty;
                }

                int intQty = (int)qty;

                txtQty.setValue(intQty);
                

                // The size adjustment is the part of the amount left after the shares and the
                // odd-lot charge for every excess subscription but one: 12000 − 1000 × 10 − (3 −
                // 1) × 2 = 1996.
                txtSizeAdj.setValue((int)txtAppAmt.getValue() - intQty * (ipoPrice ?? 0) - ((int)txtExSubSharesAdj.Value - 1) * (decimal)txtOddLotAdj.Value);

                ipoTraceAudit("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "MSG_CUSTOM_2", "{'tbl':'CUSTOM_FIELD'}");
                // Only the IPO trace result is kept. Its first row supplies bought_price and
                // ipo_price below, so that query must return at least one row.
                DataSet queryData = ipoTraceAudit("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "IPO_2", "{'tbl':'IPO'}");
                ipoTraceAudit("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "MSG_CUSTOM_3", "{'tbl':'CUSTOM_FIELD'}");

                decimal sppAdj = 0;
                DapperDO.getOneFieldFromResult("spp", out sppAdj);
                decimal oddSppAdj = 0;
                DapperDO.getOneFieldFromResult("odd_spp", out oddSppAdj);

                decimal expPx = (decimal)queryData.Tables[0].Rows[0]["bought_price"];
                decimal px = (decimal)queryData.Tables[0].Rows[0]["ipo_price"];
                int? entitledQty = dataRow["app_entitled_qty"] as int?;



                // These indicator calls pass fixed tags along with current values built into
                // JSON-like strings; nothing they return is used here.
                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "IPO_1", "{'tbl':'IPO'}", "{'ipoPrice':" + px + "}");
                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "CUSTOM_2", "{'tbl':'CUSTOM_FIELD'}", "{'IPO_Loan_Alloc':'C'}");
                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "IPO_3", "{'tbl':'IPO'}");

                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "CUSTOM_3", "{'tbl':'CUSTOM_FIELD'}", "{'SizeAdjCalcMethod':'Ent - 1'}");
                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "API_3", "{'tbl':'API'}");

                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "IPO_2", "{'tbl':'IPO'}", "{'exp':" + expPx + "}");
                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "CUSTOM_1", "{'tbl':'CUSTOM_FIELD'}", "{'qty':" + txtQty.getValue() + "}");
                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "CRD_0", "{'tbl':'CRD'}", "{'spp_adj':" + sppAdj + "}");
                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "CUSTOM_5", "{'tbl':'CUSTOM_FIELD'}", "{'odd_spp':" + oddSppAdj + "}");
                ipoIndicator("com.dapfortrade.trace.mts.ui.view.ViewProductIPOAppDetailInput3", "txtAppAmt", "API_4", "{'tbl':'API'}");

				// Non-supplementary accounts recompute the amount, application amount, price and
				// loan as calcLoan does; every other account takes the cross-currency path.
				if ("N".Equals(dataRow["is_supplementary_account"]))
                {
                    // This overwrites the remainder computed above with the row's
                    // excess_subs_shares.
                    txtSizeAdj.setValue(Convert.ToInt32(dataRow["excess_subs_shares"]));

					int buyOneSizeAdj = dataRow["book_type"].Equals(
							"IPO_ORDER_BOOK")
							? (int)txtQty.getValue()
							: 0;

					txtAmt.setValue(px * (qty + (int)txtSizeAdj.getValue() - buyOneSizeAdj));

					// The column may arrive as a string or a decimal; any other type counts as 0.
					int excessSubsShares 
						= dataRow["excess_subs_shares"] is string 
						? Convert.ToInt32(dataRow["excess_subs_shares"])
						: (dataRow["excess_subs_shares"] is decimal
						? decimal.ToInt32((decimal)dataRow["excess_subs_shares"])
						: 0);

					int quantitySum =  dataRow["book_type"].Equals(
						"IPO_ORDER_BOOK") ? intQty : 0; 

					decimal? updatedAppAmt 
						= getAppAmtPrecise(px
						, oddSppAdj, sppAdj
						, intQty
						, excessSubsShares - quantitySum
						, (decimal)txtSpreadAdj.Value
						, dataRow["book_type"].Equals("IPO_ORDER_BOOK") ? 1 : 0
						, ipoCurrencyValue);

					txtAppAmt.setValue(updatedAppAmt);

					decimal acbDiff;
					decimal acsDiff;

					if (decimal.TryParse(dataRow["acb_diff"] as string, out acbDiff)
							&& decimal.TryParse(dataRow["acs_diff"] as string, out acsDiff))
						txtSpreadAdj.Value = acsDiff - acbDiff;

					// Order-book rows subtract the spread once; other rows keep the IPO price.
					txtPrice.Value = px - (buyOneSizeAdj == 0 ? 0 : txtSpreadAdj.Value);
					if (int.TryParse(Convert.ToString(txtPrice.Value), out int inputPrice))
						dataRow["last_done_i"] = inputPrice;

					txtIsCrossCurrency.Visible = false;

					// The loan follows ratio × application amount ÷ 100, with a missing ratio
					// treated as 0.
					txtLoanAmt.setValue((txtRatio.Value as decimal? ?? 0) * updatedAppAmt / 100);
				}
				else
				{
					decimal? updatedAppAmt = getAppAmt();

					txtAppAmt.setValue(updatedAppAmt);

					decimal? fxRate = dataRow["fx_rate"] as decimal?;
					decimal? lastDone = dataRow["last_done_i"] as decimal?;

					// Credit is computed only when the application amount is non-zero and either a
					// non-zero fx rate or a non-zero last done is present.
					if ((fxRate != null && fxRate != 0 && updatedAppAmt != 0) ||
							(lastDone != null && lastDone != 0 && updatedAppAmt != 0))
					{
						decimal? ipoAmt = 0;

						// HKSPSD accounts value the shares at last done without the fx rate and
						// hide the cross-currency flag. Other accounts multiply by the fx rate and
						// show the flag whenever an IPO currency is set.
						if ("HKSPSD".Equals(cmbCCAAccType.SelectedValue))
						{
							txtIsCrossCurrency.Visible = false;
							ipoAmt = (txtQty.getValue() as int?) * lastDone;
						}
						else
						{
							txtIsCrossCurrency.Visible = ipoCurrencyValue != null;
							ipoAmt = (txtQty.getValue() as int?) * lastDone * fxRate;
						}

						int qtyInColl = txtQty.getValue() as int? ?? 0;
						int entitledQtyForBook = entitledQty ?? 0;

						int bookSpreadAdj = dataRow["book_type"].Equals("IPO_ORDER_BOOK") ? (qtyInColl - entitledQtyForBook) : 0;

						// Order-book rows price the entitled part at the application amount and
						// the excess at last done; other rows use quantity × application amount.
						decimal? purchaseAmt = dataRow["book_type"].Equals("IPO_ORDER_BOOK") ? (entitledQtyForBook * updatedAppAmt + bookSpreadAdj * lastDone)
							: qtyInColl * updatedAppAmt;

						// Missing values count as 0. With 1000 shares, last done 10, fx 1.1 and an
						// application amount of 10 outside an order book, credit used is 11000 −
						// 10000 = 1000.
						decimal? crossCcyCreditUsed = Math.Round(ipoAmt.GetValueOrDefault() - purchaseAmt.GetValueOrDefault(), 2);
						txtCreditUsed.setValue(crossCcyCreditUsed);

						// On this path the loan amount is truncated to an int.
						txtLoanAmt.setValue((int)((txtRatio.Value as decimal? ?? 0) * updatedAppAmt / 100));

                        if (dataRow["book_type"].Equals("IPO_ORDER_BOOK") && lastDone != null) {
							txtPrice.Value = (decimal)lastDone - bookSpreadAdj * (decimal)txtSpreadAdj.Value;
							if (int.TryParse(Convert.ToString(txtPrice.Value), out int inputPrice))
								dataRow["last_done_i"] = inputPrice;
						}
					}
				}
			}
		}

        private void alterInterestRate()
        {
            if (dataRow != null)
            {
                // Only non-promotion rows look up a borrow rate; a promotion rate leaves the
                // interest rate as it is.
                Boolean blnIsPromotionRate = dataRow["is_promotion_rate"].ToString().ToUpper().Equals("Y") ? true : false;

                if (!blnIsPromotionRate)
                {
                    CustomModuleID customModuleId = new CustomModuleID();
                    customModuleId.setParam("key", dataRow["app_id"].ToString());
                    customModuleId.setParam("system_id", (int)DapperDO.UiConst_System_id.IPO);
                    customModuleId.setParam("module_id", (int)DapperDO.UiConst_Module_id.IPOAPP);
                    customModuleId.setParam("func_code", "BorrowRate");
                    customModuleId.setParam("cacc_id", dataRow["cacc_id"].ToString());
                    Decimal interRate = 0;
                    // The configured rate is used only when exactly one row comes back and it
                    // parses; otherwise the rate is 0. It is stored divided by 100, so "5" becomes
                    // 0.05.
                    if (customModuleId.retrieve() && customModuleId.Count == 1)
                    {
                        decimal interRateValue;
                        if (decimal.TryParse(customModuleId.getRow(0)["field_value"].ToString(), out interRateValue))
                        {
                            interRate = interRateValue;
                        }
                    }
                    txtInterestRate.setValue(interRate / 100);
                }
            }
        }

        private void chkCustomLoanAmt_CheckedChanged(object sender, EventArgs e)
        {
            if (dataRow != null)
            {
                // IPO_WHITE applications get no loan, so the ratio and loan amount are zeroed and
                // locked. Other applications reopen both with a 50 percent ratio and a zero loan
                // amount.
                if (dataRow["book_type"].Equals("IPO_WHITE"))
                {
                    txtRatio.Value = 0;
                    txtRatio.Enabled = false;
                    txtLoanAmt.setValue(0);
                    txtLoanAmt.Enabled = false;
                }
                else
                {
                    txtRatio.Value = 50;
                    txtRatio.Enabled = true;
                    txtRatio.Focus();
                    txtLoanAmt.Enabled = true;
                    txtLoanAmt.setValue(0);
                }
            }
        }

        /// <summary>
        /// Check whether the Phone password can be accepted.
        /// </summary>
        /// <returns></returns>
        private string checkPhonePassword()
        {
            return checkPhonePassword((string)txtCAccNo.getValue());
        }

        /// <summary>
        /// Check whether the Phone password can be accepted.
        /// </summary>
        /// <returns>The client acc id with the Phone password; otherwise null.</returns>
        private string getValidPhonePasswordCacc()
        {
            // Whitespace-only values count as missing and return null.
            string cacc = (string)fieldMap[CAccSchemeID.PHONE].getValue();
            if (!string.IsNullOrWhiteSpace(cacc))
            {
                return cacc;
            }
            return null;
        }


        /// <summary>
        /// set client acc 
        /// </summary>
        /// <param name="a_cacc_id"></param>
        public void setClientAcc(string a_cacc_id)
        {
            txtCAccNo.setValue(new ClientAccBean(a_cacc_id));
            txtCacc_ValidatedValueChanged(null, null);
            // Exactly one of the fax and phone password boxes is enabled, and faxPassword decides
            // which.
            if (faxPassword())
            {
                txtPhonePassword.Enabled = false;
                txtFaxPassword.Enabled = true;
            }
            else
            {
                txtFaxPassword.Enabled = false;
                txtPhonePassword.Enabled = true;
            }

            quantityTxtSetFocus();
        }

        /// <summary>
        /// The IPO updating calculation.
        /// </summary>
        private void AlterIPOCalc()
        {
            calcCharge();
            calcInterest();

            int qty = (int)txtQty.getValue();
            int boardLotQty = (int)dataRow["board_lot_qty"];

            // The board fee is one per-share unit when the quantity is under one lot or the lot
            // size is 0, which also avoids dividing by zero. Otherwise it is the whole number of
            // lots times the unit, so 2500 shares in lots of 1000 give 2 units; board_lot_qty must
            // hold an int.
            if (qty < boardLotQty || boardLotQty == 0)
                txtIntBoardHandlingFee.setValue(ConfigConst.IPO_INT_BOARD_FEE_PER_SHARE);
            else
                txtIntBoardHandlingFee.setValue((int)(qty / boardLotQty) * ConfigConst.IPO_INT_BOARD_FEE_PER_SHARE);
        }

        private bool isEnableIPOCacc()
        {
            return true;
        }

        private bool isEffective(object start_date, object expiry_date)
        {
            return true;
        }
        #endregion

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
        }
        #endregion

    }
}
