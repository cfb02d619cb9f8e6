/*
 * Holds one fund order's inputs as public fields that a caller fills before calling save. save
 * derives the gross, fee, net and unit figures from those fields and writes them as one journal
 * row in a single database transaction. It reads bs_flag, order_amt, qty, price and fee_rate, and
 * writes back only fund_tran_id, so afterwards the object also carries the new transaction number.
 */
using System;
using System.Data;

namespace obmeno.order
{
    [Serializable]
    public class FundOrderAction
    {
        public string product_id;
        public string client_acc_id;
        public string remark;
        public string bs_flag;
        public string order_action;
        public string reference;
        public string reference1;
        public string dividend_class;
        public string input_channel;
        public decimal price;
        public decimal qty;
        public decimal order_amt;
        /// <summary>
        /// A percent rather than a fraction: save divides it by 100, so 2 means a 2% handling fee.
        /// </summary>
        public decimal fee_rate;
        public bool enableCreditChecking;
        public bool enableApprovalWarning;
        public string status;
        public string exposures;
        public bool validate_new;
        public bool is_init_subs;
        public bool is_switch_order;
        public bool is_intra_switch;
        public decimal percentage;
        public string fund_tran_id;
        public string fund_switch_id;
        public bool overrideUpdateCancel;
        public bool is_get_server_fee_rate;
        public string cr_amend_id;
        public string approve_reason;
        public string reject_reason;
        private DataTable _orders_approval;

        public DataTable orders_approval
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public FundOrderAction()
        {
        }

        /// <summary>
        /// Files the order in the fund order journal (statement FundOrder.Insert) at the fund's NAV (price): a
        /// subscription (bs_flag "B") of order_amt buys the units its amount less the fee (fee_rate percent) buys; a
        /// redemption ("S") of qty units is worth qty at the NAV, less the fee. a_client is the account's row, a_fund
        /// the fund's (fund_products). Returns the transaction number.
        /// </summary>
        public string save(DataRow a_client, DataRow a_fund)
        {
            // Any bs_flag other than "B", including null, is priced as a redemption from qty.
            bool l_buy = bs_flag == "B";
            // Math.Round uses banker's rounding by default, so a midpoint such as 0.125 becomes
            // 0.12. Sell example: qty 100 at price 1.2345 gives a total of 123.45.
            decimal l_total = l_buy ? order_amt : Math.Round(qty * price, 2);
            // Buy example: order_amt 1000 at fee_rate 2 gives a fee of 20 and a net of 980, which
            // at price 1.25 buys 784.0000 units.
            decimal l_fee = Math.Round(l_total * fee_rate / 100, 2);
            decimal l_net = l_total - l_fee;
            // A zero price yields zero units instead of letting the decimal division throw
            // DivideByZeroException. A sale keeps qty unchanged as its units.
            decimal l_units = l_buy ? (price == 0 ? 0 : Math.Round(l_net / price, 4)) : qty;
            DateTime l_now = DateTime.Now;
            // The id is assigned before the insert runs, so if executeTransaction throws, the
            // field still holds the new id even though nothing was saved.
            fund_tran_id = lib.info.ClientInfo.CurrentDBEngine.newSeqGuid();
            lib.data.ParameterRow l_order = new lib.data.ParameterRow();
            l_order.addParameter("foorder_txn_no", fund_tran_id);
            l_order.addParameter("foorder_ref_no", reference);
            l_order.addParameter("foorder_acct_no", client_acc_id);
            // When a_client is null, both the account name and the account type are written as
            // null.
            l_order.addParameter("account_name", a_client == null ? null : a_client["client_acc_name"]);
            l_order.addParameter("foorder_acct_type", a_client == null ? null : a_client["acc_type"]);
            l_order.addParameter("foorder_fund_code", product_id);
            l_order.addParameter("foorder_buy_sell_action", bs_flag);
            l_order.addParameter("foorder_txn_date", l_now.Date);
            l_order.addParameter("foorder_entry_date", l_now);
            l_order.addParameter("foorder_nav_date", a_fund["nav_date"]);
            l_order.addParameter("foorder_unit", l_units);
            l_order.addParameter("foorder_realized_unit", 0m);
            // At filing no units are realized yet, so all of them are recorded as unrealized.
            l_order.addParameter("foorder_unrealized_unit", l_units);
            l_order.addParameter("foorder_redeem_all_flag", "N");
            l_order.addParameter("foorder_tds_all_flag", "N");
            l_order.addParameter("foorder_nav_price", price);
            l_order.addParameter("foorder_avg_nav_price", price);
            l_order.addParameter("foorder_order_status", status);
            l_order.addParameter("foorder_other_info", remark);
            l_order.addParameter("foorder_total_amt", l_total);
            // Only a purchase debits cash; a redemption records zero here.
            l_order.addParameter("foorder_debit_cash", l_buy ? l_total : 0m);
            l_order.addParameter("foorder_rounding_method", (int)FundFees.RoundingMethod.Round);
            l_order.addParameter("foorder_fee_rounding_method", (int)FundFees.RoundingMethod.Round);
            l_order.addParameter("foorder_handling_fee_percent", fee_rate);
            l_order.addParameter("foorder_handling_fee", l_fee);
            // These seven charges are all zero, so the net amount is reduced by the handling fee
            // alone.
            foreach (string l_zero in new string[] { "foorder_bank_charges", "foorder_remisier", "foorder_cdc_charge", "foorder_mgt_fee_amt", "foorder_wht_tax_amt", "foorder_other_deduction", "foorder_additional_fee" })
            {
                l_order.addParameter(l_zero, 0m);
            }
            l_order.addParameter("foorder_net_amt", l_net);
            l_order.addParameter("foorder_net_unit", l_units);
            l_order.addParameter("foorder_calc_fee_online_flag", 1);
            lib.data.Transaction l_tran = new lib.data.Transaction();
            l_tran.addSqlStatement("FundOrder.Insert", l_order);
            // The single statement runs inside one transaction, and the id is returned only if
            // that call completes without throwing.
            lib.info.ClientInfo.CurrentDBEngine.executeTransaction(l_tran);
            return fund_tran_id;
        }
    }
}
