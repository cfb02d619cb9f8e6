/*
 * Holds the display rows of a market-data general-info panel as objects whose numbers are stored
 * as decimals and shown as formatted strings. The base feeder carries the row kind (header,
 * content or footer), a nominal value, spread code, product type, page number and a
 * PropertyChanged event. The two subclasses add their own groups of figures, each read through
 * string properties. Setters take text and parse it with Decimal.TryParse, while getters format
 * with "N" plus MktData.UIDecimal. Several getters return "0.00", "-", "N/A" or an empty string
 * instead when MktData.FloatSafetyCheck rejects a value or the call/put flag does not match a
 * WrntData constant.
 */
using System;
using System.ComponentModel;

using lib.ui;
using lib.common;
using lib.client;
using obmeno.common;
using obmeno.common.DapforBusinessData;
using Dapfor.Net.Data;

namespace obmeno.ui.mkdata
{
    /// <summary>
    /// Base row object: one instance backs one row, and RowType tells whether it is a header,
    /// content or footer row.
    /// </summary>
    public class MKDataGeneralInfoFeeder : INotifyPropertyChanged
    {
        protected obmeno.common.DapforBusinessData.FeederState _state;
        /// <summary>
        /// The numeric values are fixed at 0, 1 and 2, so a stored or compared integer form of a
        /// row type keeps its meaning only while this order stays.
        /// </summary>
        public enum FeederType
        {
            Header = 0,
            Content = 1,
            Footer = 2
        }
        /// <summary>
        /// Defaults to Content, so a feeder built with the parameterless constructor is a content
        /// row until RowType is set.
        /// </summary>
        protected MKDataGeneralInfoFeeder.FeederType _rowType = MKDataGeneralInfoFeeder.FeederType.Content;
        /// <summary>
        /// Kept as a decimal and formatted only when Nominal is read, so the display precision can
        /// follow MktData.UIDecimal without touching the stored value.
        /// </summary>
        protected decimal _nominal = 0;
        private string _spread_code = "";
        private string _product_type = "";
        /// <summary>
        /// Page numbering starts at 1, not 0.
        /// </summary>
        private int _page_no=1;

        /// <summary>
        /// Field-name strings shared by the attribute tags and the cached event arguments below;
        /// Col1 and Col2 have no cached arguments of their own.
        /// </summary>
        public const string FieldDelimiter = "delimiter";
        public const string FieldCol1= "Col1";
        public const string FieldCol1A = "Col1A";
        public const string FieldCol1B = "Col1B";
        public const string FieldCol2 = "Col2";
        public const string FieldCol2A = "Col2A";
        public const string FieldCol2B = "Col2B";
        public const string FieldRowType = "RowType";

        /// <summary>
        /// One shared, immutable event-argument instance per field, so Notify can be called for a
        /// field without allocating a new PropertyChangedEventArgs each time.
        /// </summary>
        protected static readonly PropertyChangedEventArgs ArgsColumn1A = new PropertyChangedEventArgs(FieldCol1A);
        protected static readonly PropertyChangedEventArgs ArgsColumn1B = new PropertyChangedEventArgs(FieldCol1B);
        protected static readonly PropertyChangedEventArgs ArgsColumn2A = new PropertyChangedEventArgs(FieldCol2A);
        protected static readonly PropertyChangedEventArgs ArgsColumn2B = new PropertyChangedEventArgs(FieldCol2B);
        protected static readonly PropertyChangedEventArgs ArgsDelimiter = new PropertyChangedEventArgs(FieldDelimiter);
        protected static readonly PropertyChangedEventArgs ArgsRowType = new PropertyChangedEventArgs(FieldRowType);

        public void Clear()
        {
        }

        public MKDataGeneralInfoFeeder()
        {
        }

        /// <summary>
        /// Lets a caller build a header or footer row in one step instead of setting RowType
        /// afterwards.
        /// </summary>
        public MKDataGeneralInfoFeeder(MKDataGeneralInfoFeeder.FeederType rowType) { this._rowType = rowType; }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with one of the cached argument objects, with this instance as
        /// the sender.
        /// </summary>
        protected void Notify(PropertyChangedEventArgs args)
        {
            // With no subscribers the event field is null, and invoking it would throw a
            // NullReferenceException, so the call is skipped.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, args);
            }
        }

        #endregion INotifyPropertyChanged Members

        public string Nominal
        {
            // Formats with the standard "N" specifier, for example 1234.5 with UIDecimal 2 reads
            // "1,234.50" under a culture that groups with commas and uses a dot for decimals.
            get { return this._nominal.ToString("N" + MktData.UIDecimal); }
            set
            {
                // TryParse writes straight into _nominal and uses the current culture, so
                // "1,234.5" parses to 1234.5 under such a culture, while text that fails to parse
                // overwrites the previous value.
                if (Decimal.TryParse(value, out this._nominal))
                    this._nominal = _nominal;
            }
        }

        public string SpreadCode
        {
            get { return this._spread_code; }
            set
            {
                    this._spread_code = value;
            }
        }

        /// <summary>
        /// DayVol in MKDataGeneralInfo1Feeder reads this value to choose how it scales the volume.
        /// </summary>
        public string ProductType
        {
            get { return this._product_type; }
            set
            {
                this._product_type = value;
            }
        }

        public int PageNo
        {
            get { return this._page_no; }
            set
            {
                this._page_no = value;
            }
        }

        /// <summary>
        /// The Field attribute publishes the property under the RowType field name, which the
        /// Notify arguments also use.
        /// </summary>
        [Field(FieldRowType)]
        public MKDataGeneralInfoFeeder.FeederType RowType
        {
            get { return _rowType; }
            set { this._rowType = value; }
        }

        /// <summary>
        /// Returns this same instance and never reads src, so the caller gets no separate copy.
        /// </summary>
        public MKDataGeneralInfoFeeder clone(MKDataGeneralInfoFeeder src)
        {
            return this;
        }
    }

    /// <summary>
    /// Row of day figures: high, low, open, previous close, volume, turnover, fluctuation and
    /// average.
    /// </summary>
    public class MKDataGeneralInfo1Feeder : MKDataGeneralInfoFeeder
    {
        public const string FieldDayHigh = "DayHigh";
        public const string FieldDayLow = "DayLow";
        public const string FieldDayOpen = "DayOpen";
        public const string FieldPrevClose = "PrevClose";
        public const string FieldDayVol = "DayVol";
        public const string FieldDayTurnover = "DayTurnover";
        public const string FieldFluctuation = "Fluctuation";
        public const string FieldAverage = "Average";

        /// <summary>
        /// The backing decimals are public, so code can set them directly and skip the text parsing
        /// in the setters.
        /// </summary>
        public decimal _day_high = 0;
        public decimal _day_low = 0;
        public decimal _day_open = 0;
        public decimal _prev_close = 0;
        public decimal _day_vol = 0;
        public decimal _day_turnover = 0;
        public decimal _fluctuation = 0;
        public decimal _average = 0;

        public void Clear()
        {
        }

        /// <summary>
        /// DayHigh and DayLow carry no Field attribute, unlike the properties from DayOpen onward.
        /// </summary>
        public string DayHigh
        {
            get { return this._day_high.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._day_high))
                    this._day_high = _day_high;
            }
        }

        public string DayLow
        {
            get { return this._day_low.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._day_low))
                    this._day_low = _day_low;
            }
        }

        [Field(FieldDayOpen)]
        public string DayOpen
        {
            get { return this._day_open.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._day_open))
                    this._day_open = _day_open;
            }
        }

        [Field(FieldPrevClose)]
        public string PrevClose
        {
            get { return this._prev_close.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._prev_close))
                    this._prev_close = _prev_close;
            }
        }

        [Field(FieldDayVol)]
        public string DayVol
        {
            get
            {
                // For product type "S" the volume is rounded to whole units and shown in
                // thousands. For example, 1234567.6 rounds to 1234568 and divides to 1234.568,
                // which shows as "1,234.57" with UIDecimal 2. Other types show the raw volume.
                if (string.Compare(ProductType, "S") == 0)
                {
                    if (MktData.FloatSafetyCheck(Math.Round(this._day_vol, 0) / 1000))
                    {
                        return (Math.Round(this._day_vol, 0) / 1000).ToString("N" + MktData.UIDecimal);
                    }
                    else return "0.00";
                }
                else return this._day_vol.ToString("N" + MktData.UIDecimal);
            }
            set
            {
                if (Decimal.TryParse(value, out this._day_vol))
                    this._day_vol = _day_vol;
            }
        }

        [Field(FieldDayTurnover)]
        public string DayTurnover
        {
            get { return this._day_turnover.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._day_turnover))
                    this._day_turnover = _day_turnover;
            }
        }

        [Field(FieldFluctuation)]
        public string Fluctuation
        {
            get { return this._fluctuation.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._fluctuation))
                    this._fluctuation = _fluctuation;
            }
        }

        [Field(FieldAverage)]
        public string Average
        {
            get
            {
                // The average is shown only when MktData.FloatSafetyCheck accepts it; otherwise
                // the fixed text "0.00" is returned.
                if (MktData.FloatSafetyCheck(this._average))
                    return this._average.ToString("N" + MktData.UIDecimal);

                return "0.00";
            }
            set
            {
                if (Decimal.TryParse(value, out this._average))
                    this._average = _average;
            }
        }
    }

    /// <summary>
    /// Row of longer-range and instrument figures, such as moving averages, month and 52-week
    /// ranges, spreads, lot size, warrant-style fields and per-share ratios. Several of its getters
    /// depend on the call/put flag.
    /// </summary>
    public class MKDataGeneralInfo2Feeder : MKDataGeneralInfoFeeder
    {
        public const string FieldRSI14 = "RSI14";
        public const string FieldMA10 = "MA10";
        public const string FieldMA50 = "MA50";
        public const string FieldMonthHigh = "MonthHigh";
        public const string FieldMonthLow = "MonthLow";
        public const string FieldW52High = "W52High";
        public const string FieldW52Low = "W52Low";
        public const string FieldSpreadUp = "SpreadUp";
        public const string FieldSpreadDown = "SpreadDown";
        public const string FieldLotSize = "Lotsize";
        public const string FieldCcy = "Ccy";
        public const string FieldCpFlag = "CpFlag";
        public const string FieldPremium = "Premium";
        public const string FieldEffGearing = "EffGearing";
        public const string FieldUnderlyNominal = "UnderlyNominal";
        public const string FieldUnderlyPrevCls = "UnderlyPrevCls";
        public const string FieldUnderlyChg = "UnderlyChg";
        public const string FieldTheorChg = "TheorChg";
        public const string FieldExcePriceUp = "ExcePriceUp";
        public const string FieldExcePriceLow = "ExcePriceLow";
        public const string FieldCallPrice = "CallPrice";
        public const string FieldEntRatio = "EntRatio";
        public const string FieldDelta = "Delta";
        public const string FieldPBook = "PBook";
        public const string FieldPE = "PE";
        public const string FieldYield = "Yield";
        public const string FieldEPS = "EPS";
        public const string FieldDPS = "DPS";
        public const string FieldNAV = "NAV";

        /// <summary>
        /// Public backing fields. Premium, PBook, PE and Yield have no setters, so _premium,
        /// _p_book, _pe and _yield can only be filled by writing these fields directly.
        /// </summary>
        public decimal _rsi14 = 0;
        public decimal _ma10 = 0;
        public decimal _ma50 = 0;
        public decimal _month_high = 0;
        public decimal _month_low = 0;
        public decimal _w52_high = 0;
        public decimal _w52_low = 0;
        public decimal _spread_up = 0;
        public decimal _spread_down = 0;
        public decimal _lotsize = 0;
        /// <summary>
        /// Text fields start empty rather than null, so the flag comparisons below start from a
        /// known value.
        /// </summary>
        public string _ccy = "";
        public string _cp_flag = "";
        public decimal _premium = 0;
        public decimal _eff_gearing = 0;
        public decimal _underly_nominal = 0;
        public decimal _underly_prev_cls = 0;
        public decimal _theor_chg = 0;
        public decimal _exce_price_up = 0;
        public decimal _exce_price_low = 0;
        public decimal _call_price = 0;
        public decimal _ent_ratio = 0;
        public decimal _delta = 0;
        public decimal _nav = 0;
        public decimal _p_book = 0;
        public decimal _pe = 0;
        public decimal _yield = 0;
        public decimal _eps = 0;
        public decimal _dps = 0;

        public void Clear()
        {
        }

        [Field(FieldRSI14)]
        public string RSI14
        {
            get
            {
                return this._rsi14.ToString("N" + MktData.UIDecimal);
            }
            // Like the other TryParse setters, unparsable text, including null, stores 0.
            set { if (Decimal.TryParse(value, out this._rsi14)) this._rsi14 = _rsi14; }
        }


        [Field(FieldMA10)]
        public string MA10
        {
            get
            {
                // When the safety check rejects _ma10, the column shows 0 with UIDecimal places,
                // as PE does.
                Decimal d = 0;

                if (MktData.FloatSafetyCheck(this._ma10))
                    d = this._ma10;

                return d.ToString("N" + MktData.UIDecimal);
            }
            set
            {
                if (Decimal.TryParse(value, out this._ma10))
                    this._ma10 = _ma10;
            }
        }

        [Field(FieldMA50)]
        public string MA50
        {
            get
            {
                // MA50 uses the same fallback to 0 as MA10.
                Decimal d = 0;
                if (MktData.FloatSafetyCheck(this._ma50))
                    d = this._ma50;
                return d.ToString("N" + MktData.UIDecimal);
            }
            set
            {
                if (Decimal.TryParse(value, out this._ma50))
                    this._ma50 = _ma50;
            }
        }

        [Field(FieldMonthHigh)]
        public string MonthHigh
        {
            get { return this._month_high.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._month_high))
                    this._month_high = _month_high;
            }
        }

        [Field(FieldMonthLow)]
        public string MonthLow
        {
            get { return this._month_low.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._month_low))
                    this._month_low = _month_low;
            }
        }

        [Field(FieldW52High)]
        public string W52High
        {
            get { return this._w52_high.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._w52_high))
                    this._w52_high = _w52_high;
            }
        }

        [Field(FieldW52Low)]
        public string W52Low
        {
            get { return this._w52_low.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._w52_low))
                    this._w52_low = _w52_low;
            }
        }

        [Field(FieldSpreadUp)]
        public string SpreadUp
        {
            get { return this._spread_up.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._spread_up))
                    this._spread_up = _spread_up;
            }
        }

        [Field(FieldSpreadDown)]
        public string SpreadDown
        {
            get { return this._spread_down.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._spread_down))
                    this._spread_down = _spread_down;
            }
        }

        [Field(FieldLotSize)]
        public string LotSize
        {
            // Lot size is shown with no decimals, whatever UIDecimal is, so 2000 reads "2,000" and
            // a fractional value is rounded.
            get { return this._lotsize.ToString("N0"); }
            set
            {
                if (Decimal.TryParse(value, out this._lotsize))
                    this._lotsize = _lotsize;
            }
        }

        [Field(FieldCcy)]
        public string Ccy
        {
            get { return this._ccy; }
            // Stores the given text as is; nothing is parsed or checked.
            set { this._ccy = Convert.ToString(value); }
        }

        [Field(FieldCpFlag)]
        public string CpFlag
        {
            get { return this._cp_flag; }
            set { this._cp_flag = Convert.ToString(value); }
        }

        /// <summary>
        /// Read-only, and falls back to the fixed "0.00" when MktData.FloatSafetyCheck rejects
        /// _premium.
        /// </summary>
        public string Premium
        {
            get
            {
                if (MktData.FloatSafetyCheck(this._premium))
                    return this._premium.ToString("N" + MktData.UIDecimal);

                return "0.00";
            }
        }

        public string EffGearingWrnt
        {
            get
            {
                // Effective gearing is shown only when _cp_flag equals WrntData.CallWrnt or
                // WrntData.PutWrnt by ordinal comparison. It is shown without a safety check, and
                // any other flag gives "N/A".
                if (string.CompareOrdinal(_cp_flag, WrntData.CallWrnt) == 0 || string.CompareOrdinal(_cp_flag, WrntData.PutWrnt) == 0)
                {
                    return this._eff_gearing.ToString("N" + MktData.UIDecimal);
                }

                return "N/A";
            }
        }

        public string EffGearingCbbc
        {
            get
            {
                // Shown only when _cp_flag matches WrntData.BullCbbc or WrntData.BearCbbc by
                // culture-aware comparison and MktData.FloatSafetyCheck accepts the gearing; every
                // other case gives "N/A".
                if ((string.Compare(_cp_flag, WrntData.BullCbbc) == 0) || (string.Compare(_cp_flag, WrntData.BearCbbc) == 0))
                {
                    if (MktData.FloatSafetyCheck(this._eff_gearing))
                        return this._eff_gearing.ToString("N" + MktData.UIDecimal);
                    else
                        return "N/A";
                }
                else return "N/A";
            }
        }

        [Field(FieldUnderlyNominal)]
        public string UnderlyNominal
        {
            get { return this._underly_nominal.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._underly_nominal))
                    this._underly_nominal = _underly_nominal;
            }
        }

        [Field(FieldUnderlyPrevCls)]
        public string UnderlyPrevCls
        {
            get { return this._underly_prev_cls.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._underly_prev_cls))
                    this._underly_prev_cls = _underly_prev_cls;
            }
        }

        [Field(FieldUnderlyChg)]
        public string UnderlyChg
        {
            get
            {
                Decimal d = 0;
                
                // Both underlying prices must pass MktData.FloatSafetyCheck before the division;
                // otherwise d stays 0 and the result reads "0.00".
                if (MktData.FloatSafetyCheck(this._underly_nominal) && MktData.FloatSafetyCheck(this._underly_prev_cls))
                {
                    // Percentage change of the underlying against its previous close, for example
                    // nominal 105 and previous close 100 gives 100 * 5 / 100 = 5.
                    d = 100 * (this._underly_nominal - this._underly_prev_cls) / this._underly_prev_cls;
                }
                
                // Uses the custom "0.00" format, so there are always two decimals and no group
                // separators; 1234.5 reads "1234.50" whatever UIDecimal is.
                return d.ToString("0.00");
            }
        }

        public string TheorChgWrnt
        {
            get
            {
                Decimal d = 0;

                // Computed only for flags matching WrntData.CallWrnt or WrntData.PutWrnt; any
                // other flag returns "N/A" without calculating.
                if (string.Compare(_cp_flag, WrntData.CallWrnt) == 0 || string.Compare(_cp_flag, WrntData.PutWrnt) == 0)
                {
                    // Delta times the underlying's price move, for example delta 0.5 with nominal
                    // 105 and previous close 100 gives 0.5 * 5 = 2.5.
                    d = _delta * (this._underly_nominal - this._underly_prev_cls);

                    if(MktData.FloatSafetyCheck(d))
                        return d.ToString("N" + MktData.UIDecimal);
                    
                    return "0.00";
                }
                
                return "N/A";
            }
        }

        public string TheorChgCbbc
        {
            get
            {
                // Gives "N/A" for a flag matching WrntData.BullCbbc or WrntData.BearCbbc and an
                // empty string for every other flag; no value is computed here.
                if (string.CompareOrdinal(_cp_flag, WrntData.BullCbbc) == 0 || string.CompareOrdinal(_cp_flag, WrntData.BearCbbc) == 0)
                    return "N/A";
                return "";
            }
        }

        [Field(FieldExcePriceUp)]
        public string ExcePriceUp
        {
            get { return this._exce_price_up.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._exce_price_up))
                    this._exce_price_up = _exce_price_up;
            }
        }

        [Field(FieldExcePriceLow)]
        public string ExcePriceLow
        {
            get { return this._exce_price_low.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._exce_price_low))
                    this._exce_price_low = _exce_price_low;
            }
        }

        [Field(FieldCallPrice)]
        public string CallPrice
        {
            get { return this._call_price.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._call_price))
                    this._call_price = _call_price;
            }
        }

        [Field(FieldEntRatio)]
        public string EntRatio
        {
            get { return this._ent_ratio.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._ent_ratio))
                    this._ent_ratio = _ent_ratio;
            }
        }

        [Field(FieldDelta)]
        public string Delta
        {
            get { return this._delta.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._delta))
                    this._delta = _delta;
            }
        }

        [Field(FieldNAV)]
        public string NAV
        {
            get { return this._nav.ToString("N" + MktData.UIDecimal); }
            set
            {
                if (Decimal.TryParse(value, out this._nav))
                    this._nav = _nav;
            }
        }

        [Field(FieldPBook)]
        public string PBook {
            get
            {
                // A rejected price-to-book value shows as "-" rather than "0.00", unlike PE.
                if (MktData.FloatSafetyCheck(this._p_book))
                    return this._p_book.ToString("N" + MktData.UIDecimal);
                return "-";
            }
        }

        [Field(FieldPE)]
        public string PE
        {
            get
            {
                Decimal d = 0;
                // PE falls back to a formatted zero, so it follows UIDecimal where PBook, Yield,
                // EPS and DPS show "-".
                if (MktData.FloatSafetyCheck(this._pe))
                    d = this._pe;
                
                return d.ToString("N" + MktData.UIDecimal);
            }
        }

        [Field(FieldYield)]
        public string Yield
        {
            get
            {
                // Like PBook, a value rejected by MktData.FloatSafetyCheck shows as "-".
                if (MktData.FloatSafetyCheck(this._yield))
                {
                    return this._yield.ToString("N" + MktData.UIDecimal);
                }
                return "-";
            }
        }

        [Field(FieldEPS)]
        public string EPS
        {
            get
            {
                // EPS has a parsing setter, but the getter still shows "-" whenever
                // MktData.FloatSafetyCheck rejects the stored value.
                if (MktData.FloatSafetyCheck(this._eps))
                {
                    return this._eps.ToString("N" + MktData.UIDecimal);
                }
                return "-";
            }
            set
            {
                if (Decimal.TryParse(value, out this._eps))
                    this._eps = _eps;
            }
        }

        [Field(FieldDPS)]
        public string DPS
        {
            get
            {
                // Same pattern as EPS: the parsed or directly set _dps is shown only when
                // MktData.FloatSafetyCheck accepts it, and "-" otherwise.
                if (MktData.FloatSafetyCheck(this._dps))
                    return this._dps.ToString("N" + MktData.UIDecimal);
                return "-";
            }
            set
            {
                if (Decimal.TryParse(value, out this._dps))
                    this._dps = _dps;
            }
        }
    }
}
