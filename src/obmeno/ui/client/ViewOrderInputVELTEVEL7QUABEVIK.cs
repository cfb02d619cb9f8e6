/*
 * Extends the VELTEVEL7 order input screen with its own max-quantity calculation and a
 * sell-maximum button. On a max-quantity click, it loads the account's cash positions, limits,
 * outstanding orders and equity positions from the trading engine. From these it derives a
 * loan-based buying power and a PP-based purchasing power, where -1 means the limit is missing or
 * excluded. It takes the smaller of the two defined powers as the spend amount and asks the engine
 * for the matching quantity. The engine's answer is written into the order row's qty column.
 */
#region Using Directives

using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

using obmeno.order;
using obmeno.info;
using lib.util;
using lib.service;
using lib.ui.control;

#endregion

namespace obmeno.ui.client
{
    /// <summary>
    /// Order input screen which calculates the maximum buy quantity from the
    /// client's cash, holdings, outstanding orders and limits, and offers a
    /// shortcut to sell the maximum quantity.
    /// </summary>
    public class ViewOrderInputVELTEVEL7QUABEVIK : ViewOrderInputVELTEVEL7
    {
        #region Private Fields

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Delegates to the base sell-portfolio shortcut with false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnSellMaxQty_Click(object sender, EventArgs e)
        {
            shortcutFuncSellPortfolio(false);

        }
        private UIButton btnSellMaxQty;
        #endregion // Private Fields

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ViewOrderInputVELTEVEL7QUABEVIK()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void btnMaxQty_Click(object sender, System.EventArgs e)
        {
            // If client_acc_id is empty, both powers stay 0, so the later check passes and
            // getMaxBuyQty is called with an amount of 0.
            decimal availableBuyingPower = 0, availablePurchasingPower = 0;
            ITradingEngine tradingEngine = (ITradingEngine)ObjectRepository.getServerService(MTSServiceNames.TradingEngine);

            //1. get the currenry row of dataset
            endCurrentEdit(this.dsOrder.orders);
            DataRow customerRow = txtCacc.clientInfo;
            DataRow orderRow = currentEditingRow(this.dsOrder.orders);
            DataRow productRow = this.txtProduct.productInfo;

            string client_acc_id = txtCacc.clientInfo["client_acc_id"].ToString();

            #region get Available PP / Loan Limit
            if (!Library.isEmpty(client_acc_id))
            {
                // Table names requested from the trading engine; the returned Hashtable is read
                // back with these same keys.
                string[] dataset = new string[] { "cacc_cash_pos", "cacc_limits", "cacc_os_orders", "cacc_product_eqty_pos" };

                Hashtable resultSets = tradingEngine.getCaccTradingEngineData( client_acc_id, dataset);
                DataTable cash_pos = (DataTable)resultSets["cacc_cash_pos"];
                DataTable product_eqty_pos = (DataTable)resultSets["cacc_product_eqty_pos"];
                DataTable limits = (DataTable)resultSets["cacc_limits"];
                DataTable os_orders = (DataTable)resultSets["cacc_os_orders"];

                #region Total净现金金额
                decimal totalBalAmt = 0;
                decimal totalEqtyLV = 0;
                decimal totalOs_TBuyAmt = 0;
                decimal totalOs_OrdAmt = 0;
                decimal totalOs_TBuyFeeAmt = 0;
                // -1 means no limit applies; it stays -1 unless a matching limit row sets it.
                decimal PP_LIMIT = -1;
                decimal LOAN_LIMIT = -1;
                foreach (DataRow r in cash_pos.Select())
                {
                    // The net cash balance is the sum of base_amt over every cash position row.
                    totalBalAmt += Library.toDecimal(r["base_amt"]);
                }
                #endregion

                #region 订单未成交金额
                foreach (DataRow r in os_orders.Select())
                {
                    // Only outstanding buy orders use up buying power; sell orders are ignored.
                    if (r["bs_flag"].ToString() == BSFlag.Buy)
                    {
                        decimal rate = MTSClientInfo.getCcyRate(r["ccy"].ToString());
                        decimal os_buy = Library.toDecimal(r["outstand_buy"]);
                        decimal os_charge = Library.toDecimal(r["outstand_charge"]);
                        decimal os_loan_percent = Library.toDecimal(r["loan_percent"]);
                        bool isEmptyLimit = Library.isEmpty(r["loan_counter_limit"]);
                        // The order's loan amount is round(outstand_buy * loan_percent / 100, 2),
                        // capped at loan_counter_limit when that is set, then multiplied by the
                        // currency rate. For example, 10000 at 60% gives 6000, a cap of 5000 gives
                        // 5000, and at a rate of 1 this adds 5000.
                        decimal os_loan_limit = Library.toDecimal(r["loan_counter_limit"]);

                        //计算订单成交金额
                        totalOs_TBuyAmt += os_buy * rate;
                        //计算订单抵押金额
                        totalOs_OrdAmt += (isEmptyLimit == true ? Library.round(os_buy * os_loan_percent / 100, 2) : Math.Min(os_loan_limit, Library.round(os_buy * os_loan_percent / 100, 2))) * rate;
                        //计算订单印花费
                        totalOs_TBuyFeeAmt += os_charge * rate;
                    }
                }
                #endregion

                #region 总持仓市值

                foreach (DataRow r in product_eqty_pos.Select())
                {
                    // base_lv is summed across all equity positions and later scaled by the margin
                    // ratio.
                    totalEqtyLV += Library.toDecimal(r["base_lv"]);
                }

                #endregion

                #region PP 和 Loan 限制

                foreach (var row in limits.Select())
                {
                    // approve_limit is checked after reject_limit, so it wins when both are set.
                    // If the product's currency is in exclude_ccy, the limit resets to -1. When
                    // several rows share a code, the last one decides.
                    if (row["limit_code"].ToString() == "PP")
                    {
                        if (!row.IsNull("reject_limit"))
                        {
                            PP_LIMIT = Library.toDecimal(row["reject_limit"]);
                        }
                        if (!row.IsNull("approve_limit"))
                        {
                            PP_LIMIT = Library.toDecimal(row["approve_limit"]);
                        }
                        if (this.isCcyExclude(Library.toString(row["exclude_ccy"]), Library.toString(productRow["ccy"])))
                        {
                            PP_LIMIT = -1;
                        }
                    }

                    if (row["limit_code"].ToString() == "LOAN")
                    {
                        if (!row.IsNull("reject_limit"))
                        {
                            LOAN_LIMIT = Library.toDecimal(row["reject_limit"]);
                        }
                        if (!row.IsNull("approve_limit"))
                        {
                            LOAN_LIMIT = Library.toDecimal(row["approve_limit"]);
                        }
                        if (this.isCcyExclude(Library.toString(row["exclude_ccy"]), Library.toString(productRow["ccy"])))
                        {
                            LOAN_LIMIT = -1;
                        }
                    }
                }

                #endregion

                #region Calcualte Loan / PP limit

                decimal outstandBuyOrderLVFactor = MTSClientInfo.CurrentFeature.OutstandBuyOrderLVFactor;
                //get ACCT setting
                string accType = customerRow["acc_type"].ToString();
                // The account's own ratio is used when set, otherwise the account type's default;
                // either way it is a percentage turned into a fraction.
                decimal marginRatio = customerRow.IsNull("margin_ratio") ? Library.toDecimal(MTSClientInfo.getAccType(accType)["margin_ratio"]) / 100 : Library.toDecimal(customerRow["margin_ratio"]) / 100;
                decimal cashRatio = customerRow.IsNull("cash_ratio") ? Library.toDecimal(MTSClientInfo.getAccType(accType)["cash_ratio"]) / 100 : Library.toDecimal(customerRow["cash_ratio"]) / 100;

                decimal limitApproveAmtPP = Library.round(totalEqtyLV * marginRatio, 2);
                // Outstanding-order loan amount, scaled by the margin ratio and the feature's
                // outstanding buy order factor.
                decimal limitApproveAmtLoan_buyAmt = Library.round(totalOs_OrdAmt * marginRatio * outstandBuyOrderLVFactor, 2);
                // The part of outstanding buys plus fees that the loan amount above does not
                // cover.
                decimal limitApproveAmtLoan_buyOrdAmt = totalOs_TBuyAmt + totalOs_TBuyFeeAmt - limitApproveAmtLoan_buyAmt;
                // A positive cash balance counts at the cash ratio. A zero or negative balance
                // counts in full, so a debit reduces purchasing power one-for-one.
                decimal cashPerc = totalBalAmt > 0 ? cashRatio : 1;


                if (LOAN_LIMIT == -1)
                {
                    availableBuyingPower = -1;
                }
                else
                {
                    // For example, LOAN 50000, cash 20000, outstanding buys 30000 and fees 100
                    // give 39900.
                    availableBuyingPower = LOAN_LIMIT + totalBalAmt - totalOs_TBuyAmt - totalOs_TBuyFeeAmt;

                    Library.debugOut(this, "Avail. Loan = " + availableBuyingPower);
                }

                if (PP_LIMIT == -1)
                {
                    availablePurchasingPower = -1;
                }
                else
                {
                    // For example, PP 10000, cash 20000 at 0.5, holdings credit 8000 and uncovered
                    // orders 5000 give 23000.
                    availablePurchasingPower = PP_LIMIT + totalBalAmt * cashPerc + limitApproveAmtPP - limitApproveAmtLoan_buyOrdAmt;

                    Library.debugOut(this, "Avail. PP = " + availablePurchasingPower);
                }
                #endregion
            }
            #endregion

            // If both powers are -1, no limit applies, so the qty field is left untouched.
            if ((availableBuyingPower != -1) || (availablePurchasingPower != -1))
            {
                decimal amt = 0;
                if (availableBuyingPower == -1)
                {
                    amt = availablePurchasingPower;
                }
                else if (availablePurchasingPower == -1)
                {
                    amt = availableBuyingPower;
                }
                else
                {
                    // When both limits are defined, the tighter one bounds the spend.
                    amt = Math.Min(availableBuyingPower, availablePurchasingPower);
                }


                Library.debugOut(this, "Max. Buy amount " + amt);

                // The engine turns the amount into a quantity at the order row's entered price.
                decimal maxQty = tradingEngine.getMaxBuyQty(txtCacc.clientInfo["client_acc_id"].ToString(), this.getInputChannel(), productRow["exchange_code"].ToString(), productRow["product_code"].ToString(), Library.toDecimal(orderRow["price"]), amt);

                orderRow["qty"] = maxQty;

                // Commits the new qty so the bound controls show it.
                endCurrentEdit(this.dsOrder.orders);
            }

        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool isCcyExclude(string a_exclude_ccy, string a_ccy)
        {
            bool ret = false;
            // Splits the list on commas and trims each entry, then compares case-sensitively. For
            // example, "USD, HKD" with "HKD" returns true. Every entry is checked; there is no
            // early exit.
            foreach (string s in a_exclude_ccy.Split(','))
            {
                if (s.Trim() == a_ccy)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base class disposes the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required for Designer support
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewOrderInputVELTEVEL7QUABEVIK));
            this.btnSellMaxQty = new lib.ui.control.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(14, 273);
            // 
            // txtBS
            // 
            this.txtBS.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.txtBS.DesignTimeLayout = gridEXLayout1;
            this.txtBS.Location = new System.Drawing.Point(190, 301);
            // 
            // lblBS
            // 
            this.lblBS.Location = new System.Drawing.Point(192, 301);
            // 
            // txtOrderType
            // 
            this.txtOrderType.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.txtOrderType.DesignTimeLayout = gridEXLayout2;
            this.txtOrderType.Location = new System.Drawing.Point(68, 245);
            // 
            // btnAdvSetting
            // 
            this.btnAdvSetting.Location = new System.Drawing.Point(186, 273);
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(4, 245);
            // 
            // btnShortcut
            // 
            this.btnShortcut.Location = new System.Drawing.Point(162, 273);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(88, 273);
            // 
            // lblAdvSetting
            // 
            this.lblAdvSetting.Location = new System.Drawing.Point(4, 316);
            // 
            // lblAmt
            // 
            this.lblAmt.Enabled = false;
            this.lblAmt.Visible = false;
            // 
            // lblRef1
            // 
            this.lblRef1.Location = new System.Drawing.Point(188, 300);
            // 
            // cbLockRef1
            // 
            this.cbLockRef1.Location = new System.Drawing.Point(190, 309);
            // 
            // txtRef1
            // 
            this.txtRef1.Location = new System.Drawing.Point(190, 300);
            // 
            // lblRef
            // 
            this.lblRef.Location = new System.Drawing.Point(190, 300);
            // 
            // txtRef
            // 
            this.txtRef.Location = new System.Drawing.Point(190, 300);
            // 
            // cbLockRef
            // 
            this.cbLockRef.Location = new System.Drawing.Point(192, 303);
            // 
            // btnMaxQty
            // 
            this.btnMaxQty.Location = new System.Drawing.Point(10, 211);
            // 
            // cbLockBS
            // 
            this.cbLockBS.Location = new System.Drawing.Point(196, 303);
            // 
            // cbLockType
            // 
            this.cbLockType.Location = new System.Drawing.Point(200, 245);
            // 
            // btnMaxByAmt
            // 
            this.btnMaxByAmt.Enabled = false;
            this.btnMaxByAmt.Visible = false;
            // 
            // btnSellMaxQty
            // 
            this.btnSellMaxQty.imageSize = new System.Drawing.Size(24, 24);
            this.btnSellMaxQty.Location = new System.Drawing.Point(146, 210);
            this.btnSellMaxQty.Name = "btnSellMaxQty";
            this.btnSellMaxQty.Size = new System.Drawing.Size(70, 25);
            this.btnSellMaxQty.TabIndex = 126;
            this.btnSellMaxQty.TabStop = false;
            this.btnSellMaxQty.Text = "[Sell][Max]";
            this.btnSellMaxQty.UseVisualStyleBackColor = true;
            this.btnSellMaxQty.Click += new System.EventHandler(this.btnSellMaxQty_Click);
            // 
            // ViewOrderInputVELTEVEL7QUABEVIK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.btnSellMaxQty);
            this.Name = "ViewOrderInputVELTEVEL7QUABEVIK";
            this.Size = new System.Drawing.Size(227, 362);
            this.Controls.SetChildIndex(this.btnMaxByAmt, 0);
            this.Controls.SetChildIndex(this.txtOrderType, 0);
            this.Controls.SetChildIndex(this.lblBS, 0);
            this.Controls.SetChildIndex(this.lblProductName, 0);
            this.Controls.SetChildIndex(this.lblPrice, 0);
            this.Controls.SetChildIndex(this.txtQty, 0);
            this.Controls.SetChildIndex(this.btnQtyMinus1, 0);
            this.Controls.SetChildIndex(this.lblQty, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnAdvSetting, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            this.Controls.SetChildIndex(this.txtProduct, 0);
            this.Controls.SetChildIndex(this.txtBS, 0);
            this.Controls.SetChildIndex(this.lblType, 0);
            this.Controls.SetChildIndex(this.lblCaccName, 0);
            this.Controls.SetChildIndex(this.btnShortcut, 0);
            this.Controls.SetChildIndex(this.txtPrice, 0);
            this.Controls.SetChildIndex(this.lblAdvSetting, 0);
            this.Controls.SetChildIndex(this.txtCacc, 0);
            this.Controls.SetChildIndex(this.lblRef, 0);
            this.Controls.SetChildIndex(this.btnPriceAdd1, 0);
            this.Controls.SetChildIndex(this.btnPriceMinus1, 0);
            this.Controls.SetChildIndex(this.btnQtyAdd1, 0);
            this.Controls.SetChildIndex(this.lblCacc, 0);
            this.Controls.SetChildIndex(this.lblRef1, 0);
            this.Controls.SetChildIndex(this.lblAmt, 0);
            this.Controls.SetChildIndex(this.lblProduct, 0);
            this.Controls.SetChildIndex(this.cbLockBS, 0);
            this.Controls.SetChildIndex(this.txtRef, 0);
            this.Controls.SetChildIndex(this.btnMaxQty, 0);
            this.Controls.SetChildIndex(this.cbLockPrice, 0);
            this.Controls.SetChildIndex(this.cbLockQty, 0);
            this.Controls.SetChildIndex(this.cbLockType, 0);
            this.Controls.SetChildIndex(this.cbLockRef, 0);
            this.Controls.SetChildIndex(this.txtRef1, 0);
            this.Controls.SetChildIndex(this.cbLockRef1, 0);
            this.Controls.SetChildIndex(this.picNotice, 0);
            this.Controls.SetChildIndex(this.cbLockCacc, 0);
            this.Controls.SetChildIndex(this.cbLockProduct, 0);
            this.Controls.SetChildIndex(this.btnSellMaxQty, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dsOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNotice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
