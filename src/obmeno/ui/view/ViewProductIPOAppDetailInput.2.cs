/*
 * Row-input form for an IPO application. The constructor fills the product label from the code
 * column header and subscribes three handlers. ProtectKeyFields builds the "can buy" text from the
 * current row's account and ratio. BeforeOK validates and then asks the user to confirm, closing
 * only on OK. DataRowChanged reruns initializeUI. When adding, initializeUI seeds the third-party
 * charge and interest rate from the FAPAP parameters. The calc helpers read the tiered RatioList
 * ("bound,rate|...") to work out loan, interest and rate, and getCharges totals fees scaled by the
 * currency's exchange rate.
 */
using System;
using System.Windows.Forms;
using lib.ui.appform;
using mts.component;
using mts.util;
using lib.util;
using lib.ui;
using System.ComponentModel;
using lib.events;
using lib.component.validator;
using lib.command;
using mts.command.outright;
using mts.component.outright;

namespace obmeno.ui.view
{
    public partial class ViewProductIPOAppDetailInput : UIDetailDataRowInputView
    {
        #region Constructor and Initialize Function

        public ViewProductIPOAppDetailInput()
        {
            InitializeComponent();
            init();
            this.ProtectKeyFields += new EventHandler(ViewProductIPOAppDetailInput_ProtectKeyFields);
            this.BeforeOK += new EventHandler(ViewProductIPOAppDetailInput_BeforeOK);
            this.DataRowChanged += new EventHandler(ViewProductIPOAppDetailInput_DataRowChanged);
          
        }

        private void init()
        {
            // The label shows the abbreviated description from the PnlCode column header. The cast
            // requires that header to be an ActiveColumnHeader.
            this.lbProductName.Text = ((ActiveColumnHeader)this.inputUIHelper.getColumnHeader(PnlCode)).DescChuAbbrName;
        }

        #endregion

        #region Overriden Methods

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }

        #endregion

        #region Event Listeners

        void ViewProductIPOAppDetailInput_ProtectKeyFields(object sender, EventArgs e)
        {
            // Row 0 is the edit row and must be a ProductIPOAppBTB. Otherwise the as cast gives
            // null and the next line throws.
            ProductIPOAppBTB btb = inputUIHelper.getCurrentEditRow(0) as ProductIPOAppBTB;
            string cacc = btb.getFieldValueString(ProductIPOAppBTB.FIELD_CACC);
            string ratio = btb.getFieldValueString(ProductIPOAppBTB.FIELD_RATIO);
            // Trim removes surrounding whitespace, for example when the account or the ratio is
            // empty.
            lbCanBuy.Text = (cacc + NumericUtil.STR_SPACE + Resource.CAPITALITMES + NumericUtil.STR_SPACE + Resource.AT + NumericUtil.STR_SPACE 
                + lbProductName.Text + NumericUtil.STR_SPACE + Resource.RATIO + NumericUtil.STR_SPACE + ratio).Trim();
        }

        void ViewProductIPOAppDetailInput_BeforeOK(object sender, EventArgs e)
        {
            // A failed validation returns before NeedClose is set, so it keeps its previous value.
            if (!validateBeforeOK(sender, e))
            {
                return;
            }
            // The discounted amount box is found through the PnlAmt panel's field mapping, so its
            // text can go into the confirmation message.
            PanelInfo info = this.inputUIHelper.getColumnHeader(PnlAmt).PanelInfo;
            int field = info.getMappingField(ProductIPOAppBTB.FIELD_DIS_AMT);
            NumericTextBox txt_voa = this.inputUIHelper.getInputControl(field, info.PanelID) as NumericTextBox;

            string message = Message.getMessage(lib.message.MessageCode.INFO_OUTRIGHT_CONFIRMATION, new string[]{ 
                txtCcy.Text,lbStockName.Text, obmeno.constant.SideConstant.DESC_OUTRIGHT_BUY, txtCacc.Text,  txtIb.Text, txtAppAmt.Text, txtAmt.Text, txt_voa.Text
            });

            // Cancel keeps the form open by clearing NeedClose. Any other answer lets it close.
            if (ClientUtil.ConfirmWarning(message) == DialogResult.Cancel)
            {
                this.NeedClose = false;
            }
            else
            {
                this.NeedClose = true;
            }
        }

        void ViewProductIPOAppDetailInput_DataRowChanged(object sender, EventArgs e)
        {
            // Each row change reruns initializeUI, which disables controls and, when adding,
            // reseeds the defaults.
            initializeUI();
        }

        #endregion

        private void debugOut(object a_msg, params object[] a_param)
        {
            Trace.WriteLine("-----ViewProductIPOAppDetailInput-----");
            // Always traces the interestManualInput value of the PNL_AMT row, even when no message
            // is given.
            Trace.WriteLine("{0} - {1}", "interestManualInput", ((ProductIPOAppBTB)inputUIHelper.getCurrentEditRow(PNL_AMT)).InterestManualInput);
            if (inputUIHelper.isFieldHasChanged(FIELD_INTEREST_MANUAL_INPUT, PNL_AMT))
            {
                Trace.WriteLine("{0} - old: {1}; current: {2}", "interestManualInput",
                    "", ((ProductIPOAppBTB)inputUIHelper.getCurrentEditRow(PNL_AMT)).InterestManualInput);
            }
            // An empty message stops after the row trace. Otherwise a_msg is a format string
            // filled from a_param.
            if (StringUtil.isEmpty(a_msg))
            {
                return;
            }
            Trace.WriteLine(string.Format(a_msg.ToString(), a_param));
        }

        #region Helper Function
        private void calcLoan()
        {
            ProductIPOAppBTB btb = inputUIHelper.getCurrentEditRow(0) as ProductIPOAppBTB;

            int field = btb.getMapingField(ProductIPOAppBTB.FIELD_APP_AMT);
            PanelInfo panelInfo = this.inputUIHelper.getColumnHeader(PNL_AMT).PanelInfo;
            int panelID2 = panelInfo.PanelID;
            NumericTextBox control = (NumericTextBox)this.inputUIHelper.getInputControl(field, panelID2);

            // The application amount comes from the input box, not the row. It is made positive,
            // passed through MtsUtil.calculateAmount and then formatted to two decimals.
            decimal dAppAmt = StringUtil.tryParseDecimal(control.Text, 0M);          
            dAppAmt = MtsUtil.calculateAmount(decimal.Abs(dAppAmt));
            string nAppAmt = dAppAmt.ToString("0.00");
            // A zero amount leaves both the loan and the interest on the row unchanged.
            if (nAppAmt != "0.00")
            {
                field = panelInfo.getMappingField(ProductIPOAppBTB.FIELD_AMT);
                control = ((NumericTextBox)this.inputUIHelper.getInputControl(field, panelID2));
                decimal dAmt = StringUtil.tryParseDecimal(control.Text, 0M);
                // Loan is the applied amount minus the amount box. For example, 10000 - 4000 =
                // 6000.
                decimal dOffAmt = decimal.Subtract(dAppAmt, dAmt);
                decimal dInterest = 0.00M;
                decimal prevBound = 0;
                string[] tiers = this.RatioList.Split(new char[] { '|' });
                foreach (string tier in tiers)
                {
                    // Each tier must contain a comma, or tierParts[1] throws.
                    string[] tierParts = tier.Split(new char[] { ',' });
                    decimal bound = StringUtil.tryParseDecimal(tierParts[0], 0M);
                    decimal rate = StringUtil.tryParseDecimal(tierParts[1], 0M);
                    // The first tier only sets the starting bound, so the amount below it earns no
                    // interest. Each later tier charges its rate on the slice between the previous
                    // bound and its own, divided by 100 and by 360. For example, "1000,5|5000,4"
                    // with 3000 gives 2000 * 4 / 100 / 360 = 0.22.
                    if (prevBound != 0)
                    {
                        decimal portion = Math.Max(0M, Math.Min(decimal.Subtract(dAppAmt, prevBound), decimal.Subtract(bound, prevBound)));
                        dInterest = decimal.Add(dInterest, (decimal.Multiply(portion, rate) / 100M) / 360M);
                    }
                    prevBound = bound;
                }


                // Both values are written to the row as strings with two decimals.
                btb.setFieldValue(ProductIPOAppBTB.FIELD_APP_LOAN, dOffAmt.ToString("0.00"));
                btb.setFieldValue(ProductIPOAppBTB.FIELD_INTEREST, dInterest.ToString("0.00"));
            }
        }

        private void calcCharge()
        {
            ProductIPOAppBTB btb = inputUIHelper.getCurrentEditRow(0) as ProductIPOAppBTB;
            
            // The charge includes GST because getCharges is called with true.
            btb.setFieldValue(ProductIPOAppBTB.FIELD_CHARGE,this.getCharges(true).ToString("0.00"));
        }

        private void calcInterest()
        {
            ProductIPOAppBTB btb = inputUIHelper.getCurrentEditRow(0) as ProductIPOAppBTB;
            decimal interest = 0.00M;
            string[] tiers = this.RatioList.Split(new char[] { '|' });
            // Uses the same tiering as calcLoan, but on the row's total amount to loan instead of
            // the applied amount.
            decimal totalAmtToLoan = StringUtil.tryParseDecimal(btb.getFieldValueString(ProductIPOAppBTB.FIELD_TOTAL_AMT_TO_LOAN));
            decimal prevBound = 0;
            foreach (string tier in tiers)
            {
                string[] tierParts = tier.Split(new char[] { ',' });
                decimal bound = StringUtil.tryParseDecimal(tierParts[0], 0M);
                decimal rate = StringUtil.tryParseDecimal(tierParts[1], 0M);
                if (prevBound != 0)
                {
                    decimal portion = Math.Max(0M, Math.Min(decimal.Subtract(totalAmtToLoan, prevBound), decimal.Subtract(bound, prevBound)));
                    interest = decimal.Add(interest, (decimal.Multiply(portion, rate) / 100M) / 360M);
                }
                prevBound = bound;
            }
            // The interest is kept only when the row's interest rate parses to non-zero. A zero or
            // unparseable rate writes 0.00.
            btb.setFieldValue(ProductIPOAppBTB.FIELD_INTEREST, (StringUtil.tryParseDecimal(btb.getFieldValueString(ProductIPOAppBTB.FIELD_INTEREST_RATE, PNL_AMT), 0M) != 0M) 
                ? interest.ToString("0.00") : "0.00");
        }

        private void calcInterestRate()
        {
            ProductIPOAppBTB btb = inputUIHelper.getCurrentEditRow(0) as ProductIPOAppBTB;
            decimal totalAmtToLoan = StringUtil.tryParseDecimal(btb.getFieldValueString(ProductIPOAppBTB.FIELD_TOTAL_AMT_TO_LOAN));
            bool matched = false;
            string[] tiers = this.RatioList.Split(new char[] { '|' });
            // Each InterestTargetList entry is "loanType,min,max". The first entry whose type
            // matches the row's loan type, and whose range contains the applied loan (inclusive at
            // both ends), enables the tier lookup.
            string[] targets = this.InterestTargetList.Split(new char[] { '|' });
            foreach (string target in targets)
            {
                string[] targetParts = target.Split(new char[] { ',' });
                if (btb.LoanType== targetParts[0])
                {
                    if(StringUtil.tryParseDecimal(btb.getFieldValueString(ProductIPOAppBTB.FIELD_APP_LOAN))
                        >= StringUtil.tryParseDecimal(targetParts[1], 0M) && StringUtil.tryParseDecimal(btb.getFieldValueString(ProductIPOAppBTB.FIELD_APP_LOAN)) <= StringUtil.tryParseDecimal(targetParts[2], 0M))
                    {
                        matched = true;
                        break;
                    }
                }
            }
            if (matched)
            {
                // The first tier whose bound is at least the total sets the rate. For example,
                // total 3000 with "1000,5|5000,4" gives 4.00. If no bound reaches the total, the
                // field is left unchanged.
                foreach (string tier in tiers)
                {
                    string[] tierParts = tier.Split(new char[] { ',' });
                    decimal bound = StringUtil.tryParseDecimal(tierParts[0], 0M);
                    decimal rate = StringUtil.tryParseDecimal(tierParts[1], 0M);
                    // Subtracting 0 changes nothing, so portion is min(total, bound), which equals
                    // the total exactly when bound >= total.
                    decimal portion = Math.Min(decimal.Subtract(totalAmtToLoan, 0), decimal.Subtract(bound, 0));
                    if (portion == totalAmtToLoan)
                    {
                        btb.setFieldValue(ProductIPOAppBTB.FIELD_INTEREST_RATE, rate.ToString("0.00"));
                        return;
                    }
                }
            }
            else
            {
                // With no matching target, the rate is forced to 0.00.
                btb.setFieldValue(ProductIPOAppBTB.FIELD_INTEREST_RATE, "0.00");
            }
        }

        private void calcAmount()
        {
        }

        #endregion

        public override void initializeUI()
        {
            debugOut("initializeUI");
            // All controls are disabled first. Nothing in this method enables them again.
            setEnabledAll(false);
            // The parameters are fetched for the default account on every call, even when an
            // existing row is being edited.
            FAPAPParamOutput paramOutput = MtsUtil.getFAPAPParam(Env.getDefaultAccount(), this.BuySell, this.TransactionCode, null, null);

            // Only a new row gets the default charge and rate, so editing keeps the stored values.
            if (inputUIHelper.isAdding)
            {
                ProductIPOAppBTB btb = inputUIHelper.getCurrentEditRow(PNL_AMT) as ProductIPOAppBTB;
                btb.setFieldValue(ProductIPOAppBTB.FIELD_3rd_CHG, paramOutput.Chg);
                btb.setFieldValue(ProductIPOAppBTB.FIELD_INTEREST_RATE, paramOutput.DefaultPMargin);
                this.getCcy();
            }
            
        }

        #region Helper Fucntion

        private decimal GetRatioSettingList()
        {
            ProductIPOAppBTB btb =inputUIHelper.getCurrentEditRow(PnlQty) as ProductIPOAppBTB;
            // This is cleared first, so a failed call leaves it empty. btnQtyList is not cleared
            // and keeps its previous value on failure.
            this.btnLoanList = "";
            try
            {
                object[] parameters = new object[] { 14, btb.CCcy, MtsTBB.FIELD_PCD, this.TransactionCode, this.BuySell };
                   
                MtsMessage response = (MtsMessage)inputUIHelper.invokeService(btb, ServiceClientConstant.CMD_COMMON_DAO, "outright.desc_get_inputdatarangelist", parameters);

                XmlDataSerializer serializer = new XmlDataSerializer();
                ReplyMessageWriter writer = new ReplyMessageWriter(serializer);
                response.write(writer);

                this.btnLoanList = ((string)response.getValue(ReplyMessageHelper.ROWSET, 0, "l_list"));
                this.btnQtyList = ((string)response.getValue(ReplyMessageHelper.ROWSET, 0, "q_list"));
                // All three values come from the first row of the reply rowset. c_ratio is unboxed
                // straight to decimal, so any other type lands in the catch and yields 0.
                return (decimal)response.getValue(ReplyMessageHelper.ROWSET, 0, "c_ratio");
            }
            catch (Exception exception)
            {
                // Any failure is reported through ClientUtil and becomes a ratio of 0.
                ClientUtil.handleException(exception);
                return 0;
            }
        }

        private void cbInterestManualInput_CheckedChanged(object sender, EventArgs e)
        {
        }

        private decimal getCharges(bool WithGST)
        {
            // With no fee setup, the charges are 0 and no row fields are written.
            if (this.Fees == null)
            {
                return 0M;
            }

            ProductIPOAppBTB btb = (ProductIPOAppBTB)inputUIHelper.getCurrentEditRow(PNL_AMT);

            decimal MiscFee = StringUtil.tryParseDecimal(this.Fees.MiscFee);
            decimal BankFee = StringUtil.tryParseDecimal(this.Fees.BankFee);
            decimal PrintingFee = StringUtil.tryParseDecimal(this.Fees.PrintingFee);
            decimal TransactionFee = StringUtil.tryParseDecimal(this.Fees.TransactionFee);
            decimal FairPriceShareDealingFee = StringUtil.tryParseDecimal(this.Fees.DealingFee);
            decimal ClearingFeeRate = StringUtil.tryParseDecimal(this.Fees.ClearingFee);
            decimal GST = StringUtil.tryParseDecimal(this.Fees.Gst);


            // Every fee is scaled by the exchange rate for the row's currency. Dealing and
            // clearing fees are per thousand, so a dealing fee of 2 at a rate of 1.5 gives 2 /
            // 1000 * 1.5 = 0.003.
            decimal Amount = ProductIPOAppDetailInput.getForeignExchangeRate(btb.CCcy);
            decimal MiscFeeAmt = MiscFee * Amount;
            // The misc fee counts toward the charge only for term loans. For other loan types,
            // Charge is 0.
            decimal Charge = ((btb.LoanType == MtsConstant.TermLoanCode) ? MiscFeeAmt : 0M);
            btb.MiscCharges = Charge.ToString();
            decimal BankFeeAmt = BankFee * Amount;
            btb.BankChagrge = BankFeeAmt.ToString();
            decimal PrintingCharge = PrintingFee * Amount;
            btb.PrintingCharge = PrintingCharge.ToString();
            decimal ShareDealingFee = FairPriceShareDealingFee / 1000M * Amount;
            btb.ShareDealingFee = ShareDealingFee.ToString();
            decimal ClearingFee = ClearingFeeRate / 1000M * Amount;
            btb.ClearingFee = ClearingFee.ToString();
            decimal ComputerCharge = TransactionFee * Amount;
            btb.ComputerCharges = ComputerCharge.ToString();
            decimal DealingFee = FairPriceShareDealingFee / 1000M * Amount;
            decimal Gst = 0M;
            // With GST, the component fees are recomputed with multiplication before division. GST
            // is then the GST rate times the exchange rate, divided by 100, applied to the misc,
            // printing, dealing, computer, other and clearing charges. The bank fee carries none.
            // For example, a rate of 7 at an exchange rate of 1 on printing of 10 adds 0.70.
            if (WithGST)
            {
            
                BankFeeAmt = BankFee * Amount;
                
                ShareDealingFee = (FairPriceShareDealingFee * Amount) / 1000M;
                btb.ShareDealingFee = ShareDealingFee.ToString();
                PrintingCharge = PrintingFee * Amount;
                btb.PrintingCharge = PrintingCharge.ToString();
                ComputerCharge = TransactionFee * Amount;
                btb.ComputerCharges = ComputerCharge.ToString();
                decimal otherCharge = 0 * Amount;
                btb.OtherCharges = otherCharge.ToString();
                ClearingFee = (ClearingFeeRate * Amount) / 1000M;
                btb.ClearingFee = ClearingFee.ToString();
                MiscFeeAmt = MiscFee * Amount;
                BankFeeAmt = BankFee * Amount;
                decimal GstAmt = GST * Amount;
                decimal Ch4 = GstAmt / 100M;

                Gst = (((decimal.Add(decimal.Multiply(MiscFeeAmt, Ch4), decimal.Multiply(PrintingCharge, Ch4)) + decimal.Multiply(ShareDealingFee, Ch4)) + decimal.Multiply(ComputerCharge, Ch4)) + decimal.Multiply(otherCharge, Ch4)) + decimal.Multiply(ClearingFee, Ch4);
            }
            btb.Gst = Gst.ToString("#,##0.00");
            // The clearing total is the loan-type charge plus the bank fee, and stamp duty is
            // fixed at 0.
            decimal TotalClearFee = decimal.Add(Charge,BankFeeAmt);
            decimal TotalDutyFeeAmt = 0M;
            btb.StampDuty = TotalDutyFeeAmt.ToString("#,##0.00");
            // The misc fee enters the total only through Charge, while
            // ChargesToBeDeductFromProceed always shows the full misc amount.
            decimal TotalCharges = TotalClearFee + TotalDutyFeeAmt + ShareDealingFee + PrintingCharge + Gst + ComputerCharge + ClearingFee;
            btb.ChargesToBeDeductFromProceed=MiscFeeAmt.ToString("#,##0.00");
            // A TranChargeSetting of 1 returns 0, but the per-fee fields already written to the
            // row keep their values.
            if (this.TranChargeSetting == 1)
            {
                TotalCharges = 0M;
            }
            return TotalCharges;
        }

        #endregion
        #region TextChanged
        private void txtQty_Validating(object sender, CancelEventArgs e)
        {
        }

        private void txtQty_Validated(object sender, EventArgs e)
        {
        }

        private void txtRatioTextChangedEvent()
        {
        }

        void txtRatio_TextChanged(object sender, EventArgs e)
        {
            txtRatioTextChangedEvent();
        }
        void txtInterestRate_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtAmt_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void comboQty_ValueChanged(object sender, EventArgs e)
        {
        }

        void txtCacc_ValidatedValueChanged(object sender, EventArgs e)
        {
        }

        private void txtCcy_Validated(object sender, EventArgs e)
        {
        }

        void txtAppAmt_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
