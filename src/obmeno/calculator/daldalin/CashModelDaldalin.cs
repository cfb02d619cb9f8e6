/*
 * Holds one currency's cash and limit figures for an account and derives spendable amounts from
 * them. The plain properties carry loaded values. getPPLimit and getPPLimitConsolidate choose a
 * trading limit and a loan limit (normal or e-channel, single or consolidated) and combine them
 * with LoanValue and ShortSellHold according to the level read from the third character of
 * AccType. NetCash, NetCashConsolidate and OnhandCash build on those results by subtracting
 * OpenCash and adding today's buy-minus-sell, each rounded to two decimals. Every level-dependent
 * member needs AccType set and at least three characters long.
 */
using lib.common;
using lib.data;
using System;
using System.Linq;
using System.Text;

namespace obmeno.calculator.daldalin
{
    public class CashModelDaldalin
    {
        private string _ccy;
        private string _acc_type;
        /// <summary>
        /// Rate is stored, printed and serialized, but none of the calculations in this class read
        /// it.
        /// </summary>
        private decimal _rate;

        private decimal _net_balance;
        private decimal _trading_limit;
        private decimal _loan_limit;
        private decimal _trading_limit_e_channel;
        private decimal _loan_limit_e_channel;

        /// <summary>
        /// LoanValue is compared against the trading limit in both PP-limit methods and subtracted
        /// from it. The calculator treats a negative value as an account that carries a loan.
        /// </summary>
        private decimal _loan_value;
        private decimal _outstanding_buy;
        private decimal _outstanding_charge;
        private decimal _outstanding_buy_loan_value;
        private decimal _margin_ratio;
        private decimal _current_order_loan_value;

        /// <summary>
        /// ShortSellHold is subtracted only when the trading limit covers LoanValue, so it never
        /// deepens a limit that is already below the loan.
        /// </summary>
        private decimal _short_sell_hold;
        private decimal _usop_im;

        private decimal _prev_hold_cash;
        private decimal _prev_lend_cash;
        private decimal _prev_remain_cash;
        private decimal _open_cash;

        private decimal _today_buy;
        private decimal _today_sell;

        private string _last_action_ccy;

        /// <summary>
        /// The consolidated limits are zero until assigned. With a zero trading limit,
        /// getPPLimitConsolidate returns 0 at level 1 and -LoanValue minus any hold at level 2, not
        /// a missing-value marker.
        /// </summary>
        private decimal _trading_limit_consolidate = 0;
        private decimal _loan_limit_consolidate = 0;
        private decimal _trading_limit_econsolidate = 0;
        private decimal _loan_limit_econsolidate = 0;

        public string Ccy
        {
            get => this._ccy;
            set => this._ccy = value;
        }

        public string AccType
        {
            get => this._acc_type;
            set => this._acc_type = value;
        }

        public decimal Rate
        {
            get => this._rate;
            set => this._rate = value;
        }

        public decimal NetBalance
        {
            get => this._net_balance;
            set => this._net_balance = value;
        }

        public decimal TradingLimit
        {
            get => this._trading_limit;
            set => this._trading_limit = value;
        }

        public decimal LoanLimit
        {
            get => this._loan_limit;
            set => this._loan_limit = value;
        }

        public decimal TradingLimitEChannel
        {
            get => this._trading_limit_e_channel;
            set => this._trading_limit_e_channel = value;
        }

        public decimal LoanLimitEChannel
        {
            get => this._loan_limit_e_channel;
            set => this._loan_limit_e_channel = value;
        }

        public decimal LoanValue
        {
            get => this._loan_value;
            set => this._loan_value = value;
        }

        public decimal OutstandingBuy
        {
            get => this._outstanding_buy;
            set => this._outstanding_buy = value;
        }

        public decimal OutstandingCharge
        {
            get => this._outstanding_charge;
            set => this._outstanding_charge = value;
        }

        public decimal OutstandingBuyLoanValue
        {
            get => this._outstanding_buy_loan_value;
            set => this._outstanding_buy_loan_value = value;
        }

        public decimal MarginRatio
        {
            get => this._margin_ratio;
            set => this._margin_ratio = value;
        }

        public decimal CurrentOrderLoanValue
        {
            get => this._current_order_loan_value;
            set => this._current_order_loan_value = value;
        }

        public decimal ShortSellHold
        {
            get => this._short_sell_hold;
            set => this._short_sell_hold = value;
        }

        public decimal UsopIM
        {
            get => this._usop_im;
            set => this._usop_im = value;
        }

        public decimal PrevHoldCash
        {
            get => this._prev_hold_cash;
            set => this._prev_hold_cash = value;
        }

        public decimal PrevLendCash
        {
            get => this._prev_lend_cash;
            set => this._prev_lend_cash = value;
        }

        public decimal PrevRemainCash
        {
            get => this._prev_remain_cash;
            set => this._prev_remain_cash = value;
        }

        public decimal OpenCash
        {
            get => this._open_cash;
            set => this._open_cash = value;
        }

        public decimal TodayBuy
        {
            get => this._today_buy;
            set => this._today_buy = value;
        }

        public decimal TodaySell
        {
            get => this._today_sell;
            set => this._today_sell = value;
        }

        public string LastActionCcy
        {
            get => _last_action_ccy;
            set => _last_action_ccy = value;
        }

        public decimal TradingLimitConsolidate { get => _trading_limit_consolidate; set => _trading_limit_consolidate = value; }
        public decimal LoanLimitConsolidate { get => _loan_limit_consolidate; set => _loan_limit_consolidate = value; }
        public decimal TradingLimitConsolidateEChannel { get => _trading_limit_econsolidate; set => _trading_limit_econsolidate = value; }
        public decimal LoanLimitConsolidateEChannel { get => _loan_limit_econsolidate; set => _loan_limit_econsolidate = value; }

        /// <summary>
        /// This always uses the non-e-channel limit. Example: getPPLimit(false) = 750 and OpenCash
        /// = 200.456 give 549.544, which rounds to 549.54.
        /// </summary>
        public decimal NetCash
        {
            get => Math.Round((getPPLimit(false) - OpenCash), 2);
        }

        /// <summary>
        /// Passes a total level of 0, so an account whose own level is 0 gets no fallback level and
        /// its consolidated limit comes out as 0.
        /// </summary>
        public decimal NetCashConsolidate
        {
            get => Math.Round((getPPLimitConsolidate(false, 0) - OpenCash), 2);
        }

        /// <summary>
        /// Emits comma-separated name: value pairs in field order. The four consolidated limits are
        /// not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder l_sb = new StringBuilder();
            l_sb.Append("Ccy: " + _ccy);
            l_sb.Append(",AccType: " + _acc_type);
            l_sb.Append(",Rate: " + _rate);
            l_sb.Append(",NetBalance: " + _net_balance);
            l_sb.Append(",TradingLimit: " + _trading_limit);
            l_sb.Append(",LoanLimit: " + _loan_limit);
            l_sb.Append(",TradingLimitEChannel: " + _trading_limit_e_channel);
            l_sb.Append(",LoanLimitEChannel: " + _loan_limit_e_channel);
            l_sb.Append(",LoanValue: " + _loan_value);
            l_sb.Append(",OutstandingBuy: " + _outstanding_buy);
            l_sb.Append(",OutstandingCharge: " + _outstanding_charge);
            l_sb.Append(",OutstandingBuyLoanValue: " + _outstanding_buy_loan_value);
            l_sb.Append(",MarginRatio: " + _margin_ratio);
            l_sb.Append(",CurrentOrderLoanValue: " + _current_order_loan_value);
            l_sb.Append(",ShortSellHold: " + _short_sell_hold);
            l_sb.Append(",UsopIM: " + _usop_im);
            l_sb.Append(",PrevHoldCash: " + _prev_hold_cash);
            l_sb.Append(",PrevLendCash: " + _prev_lend_cash);
            l_sb.Append(",PrevRemainCash: " + _prev_remain_cash);
            l_sb.Append(",OpenCash: " + _open_cash);
            l_sb.Append(",TodayBuy: " + _today_buy);
            l_sb.Append(",TodaySell: " + _today_sell);
            l_sb.Append(",LastActionCcy: " + _last_action_ccy);
            return l_sb.ToString();
        }

        /// <summary>
        /// The result depends on the account level from getAllLv: level 1 returns the bare trading
        /// limit, level 2 subtracts the loan and the short-sell hold, and level 3 also adds the
        /// loan limit. Any other level returns 0, and so does a negative trading limit at any level
        /// but 3.
        /// </summary>
        public decimal getPPLimit(bool e_channel)
        {
            decimal l_trading_limit = e_channel ? _trading_limit_e_channel : _trading_limit;
            decimal l_loan_limit = e_channel ? _loan_limit_e_channel : _loan_limit;
            // A non-negative trading limit takes the level-by-level path. A negative one can only
            // fall back to the loan limit.
            if (l_trading_limit >= 0)
            {
                if (getAllLv() == 1) return l_trading_limit;
                else if (getAllLv() == 2)
                {
                    // Example: trading limit 1000, LoanValue 200, ShortSellHold 50 gives 750. With
                    // a trading limit of 100, the result is 100 - 200 = -100, and the hold is not
                    // applied.
                    if (l_trading_limit >= _loan_value) return l_trading_limit - _loan_value - _short_sell_hold;
                    else return l_trading_limit - _loan_value;
                }
                else if (getAllLv() == 3)
                {
                    // Example: trading limit 1000, LoanValue 200, ShortSellHold 50, loan limit 500
                    // gives 1000 - 200 - 50 + 500 = 1250.
                    if (l_trading_limit >= _loan_value) return l_trading_limit - _loan_value - _short_sell_hold + l_loan_limit;
                    else return l_trading_limit - _loan_value + l_loan_limit;
                }
                else return 0;    //not 1,2,3 should be 0...
            }
            else
            {
                // With a negative trading limit, only level 3 still has buying power, and that is
                // the full loan limit.
                if (getAllLv() == 3) return l_loan_limit;
                else return 0;    //lv3 is no use, no cash....
            }
        }

        /// <summary>
        /// Converts the third character of AccType with the ToALng extension. A null AccType, or
        /// one shorter than three characters, throws before any conversion. Both PP-limit methods
        /// call this afresh for each branch test.
        /// </summary>
        public decimal getAllLv()
        {
            return this._acc_type.Substring(2, 1).ToALng();
        }
        /// <summary>
        /// echannel select...
        /// </summary>
        /// <param name="e_channel"></param>
        /// <returns></returns>
        public decimal getLoanLimit(bool e_channel)
        {
            return e_channel ? _loan_limit_e_channel : _loan_limit;
        }
        /// <summary>
        /// echannel select...
        /// </summary>
        /// <param name="e_channel"></param>
        /// <returns></returns>
        public decimal getTradingLimit(bool e_channel)
        {
            return e_channel ? _trading_limit_e_channel : _trading_limit;
        }

        /// <summary>
        /// echannel select..., return the consolidate amount
        /// </summary>
        /// <param name="e_channel"></param>
        /// <returns></returns>
        public decimal getPPLimitConsolidate(bool e_channel, decimal a_total_lv)
        {
            // Same shape as getPPLimit but over the consolidated fields. a_total_lv takes effect
            // only when this account's own level is 0, where it stands in as level 2 or 3.
            decimal l_trading_limit = e_channel ? _trading_limit_econsolidate : _trading_limit_consolidate;
            decimal l_loan_limit = e_channel ? _loan_limit_econsolidate : _loan_limit_consolidate;
            if (l_trading_limit >= 0)
            {
                if (getAllLv() == 1) return l_trading_limit;
                else if (getAllLv() == 2 || (a_total_lv == 2 && getAllLv() == 0))
                {
                    // Example: own level 0, a_total_lv 2, consolidated trading limit 800,
                    // LoanValue 100, ShortSellHold 0 gives 700.
                    if (l_trading_limit >= _loan_value) return l_trading_limit - _loan_value - _short_sell_hold;
                    else return l_trading_limit - _loan_value;
                }
                else if (getAllLv() == 3 || (a_total_lv == 3 && getAllLv() == 0))
                {
                    if (l_trading_limit >= _loan_value) return l_trading_limit - _loan_value - _short_sell_hold + l_loan_limit;
                    else return l_trading_limit - _loan_value + l_loan_limit;
                }
                else return 0;    //not 1,2,3 should be 0...
            }
            else
            {
                // A negative consolidated trading limit still yields the consolidated loan limit
                // for level 3, or for level 0 when the total level is 3.
                if (getAllLv() == 3 || (a_total_lv == 3 && getAllLv() == 0)) return l_loan_limit;
                else return 0;    //lv3 is no use, no cash....
            }
        }

        /// <summary>
        /// echannel select, return the consolidate amount
        /// </summary>
        /// <param name="e_channel"></param>
        /// <returns></returns>
        public decimal getLoanLimitConsolidate(bool e_channel)
        {
            return e_channel ? _loan_limit_econsolidate : _loan_limit_consolidate;
        }
        /// <summary>
        /// echannel select, return the consolidate amount
        /// </summary>
        /// <param name="e_channel"></param>
        /// <returns></returns>
        public decimal getTradingLimitConsolidate(bool e_channel)
        {
            return e_channel ? _trading_limit_econsolidate : _trading_limit_consolidate;
        }

        /// <summary>
        /// Example: TodayBuy 120, TodaySell 20 gives 100. OnhandCash adds this to NetCash, so
        /// NetCash 500 gives 600.
        /// </summary>
        public decimal NetBuySell => Math.Round((_today_buy - _today_sell), 2);

        /// <summary>
        /// because PP output is refreshed, not incremental, so plus this...
        /// </summary>
        public decimal OnhandCash => Math.Round((NetCash + NetBuySell), 2);
    }
}
