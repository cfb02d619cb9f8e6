/*
 * Holds one instrument's general market-data values in raw decimal, DateTime, int and string
 * fields and exposes each one as a string property for display. Setters parse incoming text into
 * the backing field with lib.util.Utility (ParseDecimal, ParseDate, ParseInt). Getters format the
 * stored value back, through LocalizationHelper for prices, dates, lot size and product sub type,
 * through MDateHelper for the last trading date, and through Utility.FormatValue for plain
 * numbers. Clear returns the fields to the Utility sentinels or an empty string so the same object
 * can take a fresh update. Most properties carry a Dapfor Field attribute naming one of the id
 * constants at the top; Capital, OMVPcnt and ExchangeCode carry none.
 */
using Dapfor.Net.Data;
using lib.common;
using System;
using System.Runtime.CompilerServices;

namespace obmeno.ui.mkdata
{
    /// <summary>
    /// The backing fields are public and can be written directly as well as through the setters.
    /// PBook, PE, Yield, Capital and _theta_pcnt have no setter of their own, so public field
    /// writes are their only way in.
    /// </summary>
    public class MKDataGeneralInfo3Feeder : MKDataGeneralInfoFeeder
    {
        /// <summary>
        /// These are the field ids passed to the Field attributes below. Each property is published
        /// under its constant's string, so the pairing of constant and property must stay as it is.
        /// </summary>
        public const string FieldIEP = "IEP";
        public const string FieldIEV = "IEV";
        public const string FieldNAV = "NAV";
        public const string FieldPBook = "PBook";
        public const string FieldPE = "PE";
        public const string FieldYield = "Yield";
        public const string FieldEPS = "EPS";
        public const string FieldDPS = "DPS";
        public const string FieldShares = "Shares";
        public const string FieldCapital = "Capital";
        public const string FieldExpiryDate = "ExpiryDate";
        public const string FieldLastTradingDate = "LastTradingDate";
        public const string FieldAvailTradeDays = "AvailTradeDays";
        public const string FieldIV = "IV";
        public const string FieldDelta = "Delta";
        public const string FieldTotalIssued = "TotalIssued";
        /// <summary>
        /// The ProductSubType property is published under the id "Type", not under its own name.
        /// </summary>
        public const string FieldProductSubType = "Type";
        public const string FieldTheta = "Theta";
        public const string FieldOMV = "OMV";
        public const string FieldEntRatio = "EntRatio";
        public const string FieldSpreadUp = "SpreadUp";
        public const string FieldSpreadDown = "SpreadDown";
        /// <summary>
        /// The id is "Lotsize" with a lower-case s. MKDataGeneralInfo4Feeder publishes its LotSize
        /// property as "LotSize".
        /// </summary>
        public const string FieldLotSize = "Lotsize";
        public const string FieldCcy = "Ccy";

        #region data 

        /// <summary>
        /// After Clear, numbers hold Utility.DefaultValue rather than 0. Code that reads these
        /// fields directly must compare against that sentinel, as the Theta getter does.
        /// </summary>
        public decimal _iep;
        public decimal _iev;
        public decimal _nav;
        public decimal _p_book;
        public decimal _pe;
        public decimal _yield;
        public decimal _eps;
        public decimal _dps;
        public decimal _total_issued;
        public decimal _capital;

        public DateTime _expiry_date;
        public DateTime _last_trading_date;

        /// <summary>
        /// _avail_trade_days is private, unlike its neighbours. Only AvailTradeDays and Clear can
        /// reach it.
        /// </summary>
        private int _avail_trade_days;

        public decimal _iv;
        public decimal _delta;
        public string _product_sub_type;
        public decimal _theta;
        /// <summary>
        /// _theta_pcnt has no property of its own. Theta reads it as a fraction and scales it by
        /// 100 before display.
        /// </summary>
        public decimal _theta_pcnt;
        public decimal _omv;
        public decimal _ent_ratio;
        public string _exch;
        public decimal _spread_up;
        public decimal _spread_down;
        /// <summary>
        /// _lotsize is declared decimal, but the LotSize setter fills it from ParseInt, so that
        /// path only ever stores whole numbers.
        /// </summary>
        public decimal _lotsize;
        public string _ccy;
        #endregion 

        /// <summary>
        /// Resets every backing field: decimals to Utility.DefaultValue, dates to
        /// Utility.DefaultTime, the trade-day count to Utility.DefaultInteger and strings to empty.
        /// Any property missing from the next update then shows a sentinel instead of a stale
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            _exch = string.Empty;
            _last_trading_date = lib.util.Utility.DefaultTime;
            _iep = lib.util.Utility.DefaultValue;
            _iev = lib.util.Utility.DefaultValue;
            _nav = lib.util.Utility.DefaultValue;
            _omv = lib.util.Utility.DefaultValue;
            _p_book = lib.util.Utility.DefaultValue;
            _pe = lib.util.Utility.DefaultValue;
            _yield = lib.util.Utility.DefaultValue;
            _eps = lib.util.Utility.DefaultValue;
            _dps = lib.util.Utility.DefaultValue;
            _total_issued = lib.util.Utility.DefaultValue;
            _capital = lib.util.Utility.DefaultValue;
            _expiry_date = lib.util.Utility.DefaultTime;
            _last_trading_date = lib.util.Utility.DefaultTime; 
            _avail_trade_days = lib.util.Utility.DefaultInteger;
            _iv = lib.util.Utility.DefaultValue;
            _delta = lib.util.Utility.DefaultValue;
            _product_sub_type = string.Empty;
            _theta = lib.util.Utility.DefaultValue;
            _theta_pcnt = lib.util.Utility.DefaultValue;
            _omv = lib.util.Utility.DefaultValue;
            _ent_ratio = lib.util.Utility.DefaultValue;
            _exch = string.Empty;
            _spread_up = lib.util.Utility.DefaultValue;
            _spread_down = lib.util.Utility.DefaultValue;
            _lotsize = lib.util.Utility.DefaultValue;
            _ccy = string.Empty;

        }

        #region properties
        [Field(FieldIEP)]
        public string IEP
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Price-like values such as IEP and NAV go through
                // LocalizationHelper.DisplayPriceValue. Quantities such as IEV go through
                // Utility.FormatValue.
                return LocalizationHelper.DisplayPriceValue(_iep);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _iep = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldIEV)]
        public string IEV
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_iev);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _iev = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldNAV)]
        public string NAV
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return LocalizationHelper.DisplayPriceValue(_nav);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _nav = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldEPS)]
        public string EPS
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_eps);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _eps = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldDPS)]
        public string DPS
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_dps);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _dps = lib.util.Utility.ParseDecimal(value);
            }
        }

        /// <summary>
        /// PBook, PE and Yield are read-only properties. They have Field ids but no setter, so
        /// their values arrive only through the public fields _p_book, _pe and _yield.
        /// </summary>
        [Field(FieldPBook)]
        public string PBook
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_p_book);
            }
        }

        [Field(FieldPE)]
        public string PE
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_pe);
            }
        }

        [Field(FieldYield)]
        public string Yield
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_yield);
            }
        }

        /// <summary>
        /// Capital has no Field attribute. The getter converts _capital with
        /// ConvertValueWithChineseUnit, rounds the result to 0 decimal places, and then formats it.
        /// </summary>
        public string Capital
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(lib.util.Utility.Round(lib.util.Utility.ConvertValueWithChineseUnit(_capital), 0));
            }
        }

        [Field(FieldExpiryDate)]
        public string ExpiryDate
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // ExpiryDate is rendered by LocalizationHelper.FormattedDate, while
                // LastTradingDate uses MDateHelper.GetU2UDisplayDateTime. The two dates can
                // therefore appear in different formats.
                return LocalizationHelper.FormattedDate(_expiry_date);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _expiry_date = lib.util.Utility.ParseDate(value);
            }
        }

        [Field(FieldLastTradingDate)]
        public string LastTradingDate
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return MDateHelper.GetU2UDisplayDateTime(_last_trading_date);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _last_trading_date = lib.util.Utility.ParseDate(value);
            }
        }

        [Field(FieldAvailTradeDays)]
        public string AvailTradeDays
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_avail_trade_days);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                // This is the only int field. It is parsed with ParseInt, and after Clear it holds
                // Utility.DefaultInteger rather than DefaultValue.
                _avail_trade_days = lib.util.Utility.ParseInt(value);
            }
        }

        [Field(FieldIV)]
        public string IV
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // _iv is stored as a fraction and scaled only when read: a stored 0.235 reaches
                // FormatValue as 23.5. The setter stores ParseDecimal's result unscaled.
                return lib.util.Utility.FormatValue(_iv * 100);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _iv = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldDelta)]
        public string Delta
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_delta);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _delta = lib.util.Utility.ParseDecimal(value);
            }
        }
        [Field(FieldTotalIssued)]
        public string TotalIssued
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_total_issued);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _total_issued = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldProductSubType)]
        public string ProductSubType
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // The setter keeps the code exactly as received. LocalizationHelper.ProductSubType
                // translates it on each read.
                return LocalizationHelper.ProductSubType(_product_sub_type);
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _product_sub_type = value;
            }
        }

        [Field(FieldTheta)]
        public string Theta
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Shows theta as a price and appends a percentage only when _theta_pcnt is neither
                // 0 nor the DefaultValue sentinel. Example: _theta_pcnt = -0.012 appends " (" +
                // FormatValue(-1.2) + "%)"; with _theta_pcnt = 0 the price string is returned on
                // its own.
                string s = LocalizationHelper.DisplayPriceValue(_theta);
                if (_theta_pcnt != 0 && _theta_pcnt != lib.util.Utility.DefaultValue)
                {
                    s += " (" + lib.util.Utility.FormatValue(_theta_pcnt * 100) + "%)";
                }
                return s;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                // Only the absolute theta can be set here. _theta_pcnt has to be written through
                // the public field.
                _theta = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldOMV)]
        public string OMV
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_omv);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _omv = lib.util.Utility.ParseDecimal(value);
            }
        }

        /// <summary>
        /// OMVPcnt has no Field attribute and reads the same _omv as OMV. Unlike IV it does not
        /// scale the value: a stored 12.5 is formatted and then followed by "%".
        /// </summary>
        public string OMVPcnt
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}%", lib.util.Utility.FormatValue(_omv));
            }
        }

        [Field(FieldEntRatio)]
        public string EntRatio
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_ent_ratio);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ent_ratio = lib.util.Utility.ParseDecimal(value);
            }
        }

        /// <summary>
        /// ExchangeCode has no Field attribute and passes _exch through unchanged in both
        /// directions.
        /// </summary>
        public string ExchangeCode
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return _exch;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _exch = value;
            }
        }

        [Field(FieldSpreadUp)]
        public string SpreadUp
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Both spread bounds are rendered as prices through DisplayPriceValue.
                return LocalizationHelper.DisplayPriceValue(_spread_up);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _spread_up = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldSpreadDown)]
        public string SpreadDown
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return LocalizationHelper.DisplayPriceValue(_spread_down);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _spread_down = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldLotSize)]
        public string LotSize
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Display goes through LocalizationHelper.FormatLotSize, not FormatValue.
                return LocalizationHelper.FormatLotSize(_lotsize);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                // ParseInt returns an int, which C# widens implicitly to the decimal field.
                _lotsize = lib.util.Utility.ParseInt(value);
            }
        }

        [Field(FieldCcy)]
        public string Ccy
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // The currency is stored and returned as the raw string, with no parsing or
                // formatting.
                return _ccy;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ccy = value;
            }
        }

        #endregion properties
    }
}
