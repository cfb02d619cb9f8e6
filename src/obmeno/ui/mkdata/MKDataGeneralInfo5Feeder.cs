/*
 * Extends MKDataGeneralInfoFeeder with a flat set of quote, limit, warrant and position figures
 * that are written as text, stored as decimals or raw strings, and read back as formatted text.
 * Setters pass text through DapforUtility.ParseDecimal and store the result with no change check
 * or notification. Several getters derive their text from more than one field, among them
 * _nominal, which is inherited rather than declared here. They guard their divisions so that a
 * zero divisor yields "0" or an empty string instead of an exception. Clear resets every field
 * declared here to zero or to an empty string.
 */
namespace obmeno.ui.mkdata
{
    using Dapfor.Net.Data;
    using obmeno.common;

    public class MKDataGeneralInfo5Feeder : MKDataGeneralInfoFeeder
    {
        public decimal _day_high;
        public decimal _day_low;
        public decimal _day_open;
        public decimal _prev_close;
        public decimal _day_vol;
        public decimal _day_turnover;
        public decimal _lotsize;
        public decimal _pe;
        public decimal _yield;
        public decimal _fluctuation;
        public decimal _average;
        /// <summary>
        /// The four string fields start out null, and their getters call ToString on them, so
        /// reading ImbalanceSide, RefPriceFlag, HSIEstimateFlag or CpFlag before Clear or a setter
        /// has given them a value throws NullReferenceException.
        /// </summary>
        public string _imb_side;
        public decimal _imb_qty;
        public string _ref_price_flag;
        public decimal _ref_price;
        public decimal _up_limit;
        public decimal _low_limit;
        public string _hsi_estimate_flag;
        public decimal _hsi_estimate;
        public string _cp_flag;
        public decimal _premium;
        public decimal _ent_ratio;
        public decimal _iv;
        public decimal _delta;
        public decimal _call_price;
        public decimal _eps;
        public decimal _omv;
        public decimal _total_issued;
        public decimal _exce_price_up;
        public decimal _exce_price_low;
        public decimal _spread_up;
        public decimal _spread_down;
        public decimal _underly_nominal;
        public decimal _underly_prev_cls;
        public decimal _pos_low_limit;
        public decimal _pos_buy_low;
        public decimal _pos_sell_up;
        public decimal _pos_sell_low;
        public decimal _cool_off_cnt;

        /// <summary>
        /// Clearing the string fields to "" rather than null lets the flag getters run safely
        /// afterwards.
        /// </summary>
        public void Clear()
        {
            this._day_high = 0;
            this._day_low = 0;
            this._day_open = 0;
            this._prev_close = 0;
            this._day_vol = 0;
            this._day_turnover = 0;
            this._lotsize = 0;
            this._pe = 0;
            this._yield = 0;
            this._fluctuation = 0;
            this._average = 0;
            this._imb_side = "";
            this._imb_qty = 0;
            this._ref_price_flag = "";
            this._ref_price = 0;
            this._up_limit = 0;
            this._low_limit = 0;
            this._hsi_estimate_flag = "";
            this._hsi_estimate = 0;
            this._cp_flag = "";
            this._premium = 0;
            this._ent_ratio = 0;
            this._iv = 0;
            this._delta = 0;
            this._call_price = 0;
            this._eps = 0;
            this._omv = 0;
            this._total_issued = 0;
            this._exce_price_up = 0;
            this._exce_price_low = 0;
            this._spread_up = 0;
            this._spread_down = 0;
            this._underly_nominal = 0;
            this._underly_prev_cls = 0;
            this._pos_low_limit = 0;
            this._pos_buy_low = 0;
            this._pos_sell_up = 0;
            this._pos_sell_low = 0;
            this._cool_off_cnt = 0;

        }

        public string CoolOffCounter
        {
            // With only # placeholders, zero formats as an empty string, so a zero counter shows
            // blank; 1234567 shows as "1,234,567", and fractions round to whole numbers.
            get { return this._cool_off_cnt.ToString("#,###,###"); }
            // Setters in this class store whatever ParseDecimal returns, with no equality check
            // and no change notification, so a bound view does not learn of the update from this
            // object.
            set { _cool_off_cnt = DapforUtility.ParseDecimal(value); }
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
            get { return _day_vol.ToString("#,###,###"); }
            // Day volume uses the same #-only format, so a zero volume also displays blank.
            set { _day_vol = DapforUtility.ParseDecimal(value); }
        }
        public string DayTurnover
        {
            get { return _day_turnover.ToString(); }
            set { _day_turnover = DapforUtility.ParseDecimal(value); }
        }
        public string Fluctuation
        {
            get { return _fluctuation.ToString(); }
            set { _fluctuation = DapforUtility.ParseDecimal(value); }
        }
        public string Average
        {
            get { return _average.ToString(); }
            set { _average = DapforUtility.ParseDecimal(value); }
        }
        public string LotSize
        {
            get { return this._lotsize.ToString(); }
            set { _lotsize = DapforUtility.ParseDecimal(value); }
        }
        /// <summary>
        /// Read-only: _pe changes only through Clear or a direct write to the public field.
        /// </summary>
        public string PE
        {
            get { return this._pe.ToString(); }
        }
        public string EPS
        {
            get { return this._eps.ToString(); }
            set { _eps = DapforUtility.ParseDecimal(value); }
        }
        public string Yield
        {
            get { return this._yield.ToString(); }
            set { _yield = DapforUtility.ParseDecimal(value); }
        }
        public string ImbalanceSide
        {
            get { return _imb_side.ToString(); }
            set { _imb_side = value; }
        }
        public string ImbalanceQty
        {
            get { return _imb_qty.ToString("#,###,###"); }
            set { _imb_qty = DapforUtility.ParseDecimal(value); }
        }
        public string RefPriceFlag
        {
            get { return _ref_price_flag.ToString(); }
            set { _ref_price_flag = value; }
        }
        public string RefPrice
        {
            get { return _ref_price.ToString(); }
            set { _ref_price = DapforUtility.ParseDecimal(value); }
        }
        public string UpLimit
        {
            get { return _up_limit.ToString(); }
            set { _up_limit = DapforUtility.ParseDecimal(value); }
        }
        public string LowLimit
        {
            get { return _low_limit.ToString(); }
            set { _low_limit = DapforUtility.ParseDecimal(value); }
        }
        public string HSIEstimateFlag
        {
            get { return _hsi_estimate_flag.ToString(); }
            set { _hsi_estimate_flag = value; }
        }
        public string HSIEstimate
        {
            get { return _hsi_estimate.ToString(); }
            set { _hsi_estimate = DapforUtility.ParseDecimal(value); }
        }
        public string CpFlag
        {
            get { return _cp_flag.ToString(); }
            set { _cp_flag = value; }
        }
        public string ExcePriceUp
        {
            get { return _exce_price_up.ToString(); }
            set { _exce_price_up = DapforUtility.ParseDecimal(value); }
        }
        public string ExcePriceLow
        {
            get { return _exce_price_low.ToString(); }
            set { _exce_price_low = DapforUtility.ParseDecimal(value); }
        }
        public string UnderlyNominal
        {
            get { return _underly_nominal.ToString(); }
            set { _underly_nominal = DapforUtility.ParseDecimal(value); }
        }
        /// <summary>
        /// Read-only like PE: _premium is set only by Clear or by writing the field directly.
        /// </summary>
        public string Premium
        {
            get
            {
                return _premium.ToString();
            }
        }
        public string EntRatio
        {
            get { return _ent_ratio.ToString(); }
            set { _ent_ratio = DapforUtility.ParseDecimal(value); }
        }
        /// <summary>
        /// Returns "0" when RCLS.IsZero reports the inherited _nominal or _delta as zero; checking
        /// _nominal keeps the decimal division from throwing DivideByZeroException. Otherwise it is
        /// underlying nominal divided by nominal, times delta: 20000 / 0.5 * 0.4 = 16000, shown as
        /// "16,000.00".
        /// </summary>
        public string EffGearingWrnt
        {
            get
            {
                if (RCLS.IsZero(_nominal) || RCLS.IsZero(_delta))
                    return "0";
                else
                    return ((_underly_nominal / _nominal) * _delta).ToString("#,##0.00");
            }
        }
        /// <summary>
        /// Same guard and formula with the underlying nominal negated, so the example inputs give
        /// "-16,000.00"; the zero case still returns the unformatted "0".
        /// </summary>
        public string EffGearingCbbc
        {
            get
            {
                if (RCLS.IsZero(_nominal) || RCLS.IsZero(_delta))
                    return "0";
                else
                    return ((-_underly_nominal / _nominal) * _delta).ToString("#,##0.00");
            }
        }
        public string IV
        {
            get
            {
                return this._iv.ToString("#,##0.00");
            }
            set
            {
                _iv = DapforUtility.ParseDecimal(value);
            }
        }
        public string Delta
        {
            get
            {
                // Four decimal places, so 0.45678 shows as "0.4568".
                return _delta.ToString("#,##0.0000");
            }
            set
            {
                _delta = DapforUtility.ParseDecimal(value);
            }
        }
        public string CallPrice
        {
            get
            {
                return _call_price.ToString();
            }
            set
            {
                _call_price = DapforUtility.ParseDecimal(value);
            }
        }
        public string TotalIssued
        {
            get { return _total_issued.ToString("#,###,###"); }
            set { _total_issued = DapforUtility.ParseDecimal(value); }
        }
        public string OMV
        {
            get
            {
                return _omv.ToString();
            }
            set
            {
                _omv = DapforUtility.ParseDecimal(value);
            }
        }
        /// <summary>
        /// The % in the format multiplies by 100: an _omv of 2,500,000 over 10,000,000 issued gives
        /// 0.25, shown as "25.00%". If either value is zero the result is an empty string, which
        /// also avoids dividing by zero.
        /// </summary>
        public string OMVPcnt
        {
            get
            {
                string pcnt = "";
                if (!RCLS.IsZero(_total_issued) && !RCLS.IsZero(_omv))
                {
                    decimal val = (_omv / _total_issued);
                    pcnt = val.ToString("#,##0.00%");
                }
                return pcnt;
            }
        }
        /// <summary>
        /// The change is the stored _fluctuation; it has no setter of its own, and Fluctuation is
        /// the property that writes it.
        /// </summary>
        public string Chg
        {
            get
            {
                return _fluctuation.ToString();
            }
        }
        /// <summary>
        /// Computes a ratio and lets the % format scale it: a _fluctuation of 0.5 on a previous
        /// close of 10 gives "5.00%". MKDataDerivative1Feeder instead appends % to a value already
        /// stored as a percentage. A zero previous close yields an empty string.
        /// </summary>
        public string ChgPcnt
        {
            get
            {
                string pcnt = "";
                if (!RCLS.IsZero(_prev_close))
                {
                    decimal val = (_fluctuation / _prev_close);
                    pcnt = val.ToString("#,##0.00%");
                }
                return pcnt;
            }
        }
        /// <summary>
        /// Reads and writes _pos_low_limit; this property has no field of its own.
        /// </summary>
        public string PosBuyUp
        {
            get
            {
                return _pos_low_limit.ToString("#,###,###");
            }
            set
            {
                _pos_low_limit = DapforUtility.ParseDecimal(value);
            }
        }
        public string PosBuyLow
        {
            get
            {
                return _pos_buy_low.ToString("#,###,###");
            }
            set
            {
                _pos_buy_low = DapforUtility.ParseDecimal(value);
            }
        }
        public string PosSellUp
        {
            get
            {
                return _pos_sell_up.ToString("#,###,###");
            }
            set
            {
                _pos_sell_up = DapforUtility.ParseDecimal(value);
            }
        }
        public string PosSellLow
        {
            get
            {
                return _pos_sell_low.ToString("#,###,###");
            }
            set
            {
                _pos_sell_low = DapforUtility.ParseDecimal(value);
            }
        }
        /// <summary>
        /// The spread values share the whole-number #-only format, so zero shows blank and
        /// fractional values are rounded in the display.
        /// </summary>
        public string SpreadUp
        {
            get
            {
                return _spread_up.ToString("#,###,###");
            }
            set
            {
                _spread_up = DapforUtility.ParseDecimal(value);
            }
        }
        public string SpreadDown
        {
            get
            {
                return _spread_down.ToString("#,###,###");
            }
            set
            {
                _spread_down = DapforUtility.ParseDecimal(value);
            }
        }
    }
}
