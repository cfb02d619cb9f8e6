/*
 * Extends MKDataGeneralInfoFeeder with best bid and ask, daily, monthly and 52-week ranges, plus
 * exchange and currency text. Numeric setters parse through DapforUtility.ParseDecimal and store
 * the result with no change check or notification, and the getters format the decimals back to
 * text. Clear zeroes only the numeric fields, and Chg and ChgPcnt return an empty string.
 */
namespace obmeno.ui.mkdata
{
    using Dapfor.Net.Data;
    using obmeno.common;


    public class MKDataGeneralInfoUSFeeder : MKDataGeneralInfoFeeder
    {
        public decimal _best_bid;
        public decimal _best_ask;
        public decimal _best_bid_vol;
        public decimal _best_ask_vol;
        public decimal _day_high;
        public decimal _day_low;
        public decimal _day_open;
        public decimal _prev_close;
        public decimal _day_vol;
        public decimal _day_turnover;
        public decimal _month_high;
        public decimal _month_low;
        public decimal _w52_high;
        public decimal _w52_low;
        public string _exchange;
        public string _ccy;

        /// <summary>
        /// _exchange and _ccy are left untouched, so an instance reused after Clear keeps its
        /// previous exchange and currency text.
        /// </summary>
        public void Clear()
        {
            this._best_bid = 0;
            this._best_ask = 0;
            this._best_bid_vol = 0;
            this._best_ask_vol = 0;
            this._day_high = 0;
            this._day_low = 0;
            this._day_open = 0;
            this._prev_close = 0;
            this._day_vol = 0;
            this._day_turnover = 0;
            this._month_high = 0;
            this._month_low = 0;
            this._w52_high = 0;
            this._w52_low = 0;
        }

        public string BestBid
        {
            get { return this._best_bid.ToString(); }
            set { this._best_bid = DapforUtility.ParseDecimal(value); }
        }
        public string BestAsk
        {
            get { return this._best_ask.ToString();  }
            set { this._best_ask = DapforUtility.ParseDecimal(value); }
        }
        public string BestBidVol
        {
            // Ending the format in 0 keeps a digit for zero: 0 shows as "0" and 1234567 as
            // "1,234,567", whereas the #-only format in MKDataGeneralInfo5Feeder shows zero as
            // blank.
            get { return this._best_bid_vol.ToString("#,###,##0");  }
            set { this._best_bid_vol = DapforUtility.ParseDecimal(value); }
        }
        public string BestAskVol
        {
            get { return this._best_ask_vol.ToString("#,###,##0"); }
            set { this._best_ask_vol = DapforUtility.ParseDecimal(value); }
        }
        public string DayHigh
        {
            get { return this._day_high.ToString(); }
            set { _day_high = DapforUtility.ParseDecimal(value); }
        }
        public string DayLow
        {
            get { return this._day_low.ToString(); }
            set { _day_low = DapforUtility.ParseDecimal(value); }
        }
        public string DayOpen
        {
            get { return this._day_open.ToString(); }
            set { _day_open = DapforUtility.ParseDecimal(value); }
        }
        public string PrevClose
        {
            get { return _prev_close.ToString(); }
            set { _prev_close = DapforUtility.ParseDecimal(value); }
        }
        public string DayVol
        {
            // Whole-number format with grouping: 0 gives "0", and 1500.6 rounds to "1,501".
            get { return _day_vol.ToString("#,##0"); }
            set { _day_vol = DapforUtility.ParseDecimal(value); }
        }
        public string DayTurnover
        {
            get { return _day_turnover.ToString(); }
            set { _day_turnover = DapforUtility.ParseDecimal(value); }
        }
        public string MonthHigh
        {
            get { return _month_high.ToString(); }
            set { _month_high = DapforUtility.ParseDecimal(value); }
        }
        public string MonthLow
        {
            get { return _month_low.ToString(); }
            set { _month_low = DapforUtility.ParseDecimal(value); }
        }
        public string W52High
        {
            get { return _w52_high.ToString(); }
            set { _w52_high = DapforUtility.ParseDecimal(value); }
        }
        public string W52Low
        {
            get { return _w52_low.ToString(); }
            set { _w52_low = DapforUtility.ParseDecimal(value); }
        }
        public string Exchange
        {
            // Returned as stored, so the value is null until it is set, and Clear does not reset
            // it.
            get { return _exchange; }
            set { _exchange = value; }
        }
        public string Ccy
        {
            get { return _ccy; }
            set { _ccy = value; }
        }
        /// <summary>
        /// No change figure is derived for this feeder: Chg and ChgPcnt return empty text whatever
        /// the price fields hold.
        /// </summary>
        public string Chg
        {
            get
            {
                return string.Empty;
            }
        }
        public string ChgPcnt
        {
            get
            {
                return string.Empty;
            }
        }

    }
}
