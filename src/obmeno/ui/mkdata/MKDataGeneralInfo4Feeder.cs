/*
 * Holds a second set of per-instrument market-data values and exposes them as properties for
 * display. It covers short-sell figures, imbalance, reference price and limits, the cool-off
 * counter, OMV, Lp quotes, RSI and moving averages, IEP/IEV, spreads, position limits and VCM
 * values. As in MKDataGeneralInfo3Feeder, most properties take and return strings: setters parse
 * text into decimal or DateTime fields with lib.util.Utility, and getters format the values back
 * with Utility.FormatValue, LocalizationHelper or MDateHelper. BidVol, AskVol, PosBuyProp and
 * PosSellProp are typed as decimal and pass values through as they are. Clear resets most fields
 * to the Utility sentinels or empty strings, and LastLpAvg treats those sentinels as missing data.
 */
using Dapfor.Net.Data;
using lib.common;
using System;
using System.Runtime.CompilerServices;

namespace obmeno.ui.mkdata
{
    /// <summary>
    /// Most field ids match MKDataGeneralInfo3Feeder, including "IEP", "IEV", "OMV", "SpreadUp",
    /// "SpreadDown", "Ccy", "TotalIssued" and "Type". Lot size differs: it is "LotSize" here and
    /// "Lotsize" there.
    /// </summary>
    public class MKDataGeneralInfo4Feeder : MKDataGeneralInfoFeeder
    {
        /// <summary>
        /// Published as "ShortSellValue", which matches the ShortSellValue property rather than the
        /// constant's own name.
        /// </summary>
        public const string FieldSSAmt = "ShortSellValue";
        public const string FieldSSRatio = "ShortSellRatio";
        public const string FieldSSDate = "ShortSellDate";
        public const string FieldSSFlag = "ShortSellFlag";

        public const string FieldImbSide = "ImbalanceSide";
        public const string FieldImbQty = "ImbalanceQty";
        public const string FieldRefPriceFlag = "RefPriceFlag";
        public const string FieldRefPrice = "RefPrice";
        public const string FieldUpLimit = "UpLimit";
        public const string FieldLowLimit = "LowLimit";
        public const string FieldCoolOffCnt = "CoolOffCounter";

        public const string FieldOMV = "OMV";

        public const string FieldLpBuy = "LpBuy";
        public const string FieldLpSell = "LpSell";

        public const string FieldRSI14 = "RSI14";
        public const string FieldMA10 = "MA10";
        public const string FieldMA50 = "MA50";
        public const string FieldIEP = "IEP";
        public const string FieldIEV = "IEV";

        public const string FieldUnderlyProdCode = "UnderlyProdCode";

        public const string FieldSpreadUp = "SpreadUp";
        public const string FieldSpreadDown = "SpreadDown";

        public const string FieldLotSize = "LotSize";
        public const string FieldCcy = "Ccy";
        /// <summary>
        /// ProductSubType is published under "Type", the same id MKDataGeneralInfo3Feeder uses.
        /// </summary>
        public const string FieldProductSubType = "Type";

        public const string FieldTotalIssued = "TotalIssued";
        public const string FieldHSIEstimate = "HSIEstimate";

        /// <summary>
        /// These are position-limit ids. The PosBuyUp property is backed by the field named
        /// _pos_low_limit.
        /// </summary>
        public const string FieldPosBuyUp = "PosBuyUp";
        public const string FieldPosBuyLow = "PosBuyLow";
        public const string FieldPosSellUp = "PosSellUp";
        public const string FieldPosSellLow = "PosSellLow";
        public const string FieldPosBuyProp = "PosBuyProp";
        public const string FieldPosSellProp = "PosSellProp";
        /// <summary>
        /// The VCM values are kept as strings from setter to getter, with no parsing or formatting.
        /// </summary>
        public const string FieldNumOfVCM = "NumOfVCM";
        public const string FieldVCMTriggerTime = "VCMTriggerTime";
        public const string FieldVCMMargin = "VCMMargin";



        #region data

        /// <summary>
        /// Unlike the other ids, these two are lower case with underscores, and they are declared
        /// inside the data region. They are the ids of the decimal BidVol and AskVol properties.
        /// </summary>
        public const string FieldBidVol = "bid_vol";
        public const string FieldAskVol = "ask_vol";

        /// <summary>
        /// After Clear, numbers hold Utility.DefaultValue and strings are empty, except for the
        /// fields the Clear summary names.
        /// </summary>
        public decimal _ss_value;
        public decimal _ss_ratio;
        public string _ss_flag;
        public DateTime _ss_date;

        public string _imb_side;
        public decimal _imb_qty;
        public string _ref_price_flag;
        public decimal _ref_price;
        public decimal _up_limit;
        public decimal _low_limit;
        /// <summary>
        /// This is the only field initialised at declaration, so CoolOffCounter shows the sentinel
        /// even before the first Clear. The other decimals start at 0 and the strings start at null
        /// until Clear runs.
        /// </summary>
        public decimal _cool_off_cnt = lib.util.Utility.DefaultValue;

        public decimal _omv;
        public decimal _lp_buy;
        public decimal _lp_sell;

        public decimal _rsi14;
        public decimal _ma10;
        public decimal _ma50;
        public decimal _iep;
        public decimal _iev;
        public decimal _spread_up;
        public decimal _spread_down;

        public string _underly_prod_code;
        public string _ccy;
        public string _product_sub_type;
        public decimal _lot_size;
        public decimal _total_issued;
        public decimal _hsi_estimate;

        /// <summary>
        /// Holds the value set and read through the PosBuyUp property; no property carries this
        /// field's own name.
        /// </summary>
        public decimal _pos_low_limit;
        public decimal _pos_buy_low;
        public decimal _pos_sell_up;
        public decimal _pos_sell_low;
        public decimal _pos_buy_prop;
        public decimal _pos_sell_prop;
        /// <summary>
        /// These three are strings, so Clear empties them instead of assigning a numeric sentinel.
        /// </summary>
        public string _num_of_vcm;
        public string _vcm_trigger_time;
        public string _vcm_margin;
        /// <summary>
        /// Set and read as plain decimals, with no sentinel check anywhere in this class.
        /// </summary>
        public decimal _bid_vol;
        public decimal _ask_vol;
        #endregion



        /// <summary>
        /// Resets the row to the sentinels. _product_sub_type, _lot_size, _bid_vol and
        /// _ask_vol are not reset here and keep their previous values. _total_issued is reset
        /// twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // The short-sell date falls back to Utility.DefaultTime, and ShortSellDate then passes
            // that value to MDateHelper for display.
            _ss_value = lib.util.Utility.DefaultValue;
            _ss_ratio = lib.util.Utility.DefaultValue;
            _ss_flag = string.Empty;
            _ss_date = lib.util.Utility.DefaultTime;

            _imb_side = string.Empty;
            _imb_qty = lib.util.Utility.DefaultValue;
            _ref_price_flag = string.Empty;
            _ref_price = lib.util.Utility.DefaultValue;
            _up_limit = lib.util.Utility.DefaultValue;
            _low_limit = lib.util.Utility.DefaultValue;
            // Resets to the same sentinel the field is initialised with at declaration.
            _cool_off_cnt = lib.util.Utility.DefaultValue;

            // Setting _lp_buy and _lp_sell to DefaultValue makes LastLpAvg return an empty string
            // until both sides are set again.
            _omv = lib.util.Utility.DefaultValue;
            _lp_buy = lib.util.Utility.DefaultValue;
            _lp_sell = lib.util.Utility.DefaultValue;

            _rsi14 = lib.util.Utility.DefaultValue;
            _ma10 = lib.util.Utility.DefaultValue;
            _ma50 = lib.util.Utility.DefaultValue;


            _iep = lib.util.Utility.DefaultValue;
            _iev = lib.util.Utility.DefaultValue;
            _spread_up = lib.util.Utility.DefaultValue;
            _spread_down = lib.util.Utility.DefaultValue;
            _total_issued = lib.util.Utility.DefaultValue;

            _underly_prod_code = string.Empty;
            _ccy = string.Empty;

            _total_issued = lib.util.Utility.DefaultValue;
            _hsi_estimate = lib.util.Utility.DefaultValue;

            _pos_low_limit = lib.util.Utility.DefaultValue;
            _pos_buy_low = lib.util.Utility.DefaultValue;
            _pos_sell_up = lib.util.Utility.DefaultValue;
            _pos_sell_low = lib.util.Utility.DefaultValue;
            _pos_buy_prop = lib.util.Utility.DefaultValue;
            _pos_sell_prop = lib.util.Utility.DefaultValue;
            // The VCM strings become empty rather than null, so their getters return "" after
            // Clear.
            _num_of_vcm = string.Empty;
            _vcm_trigger_time = string.Empty;
            _vcm_margin = string.Empty;

        }

        #region properties

        /// <summary>
        /// Typed as decimal rather than string. The value is stored and returned with no
        /// ParseDecimal or FormatValue step, so callers pass numbers, not text.
        /// </summary>
        [Field(FieldBidVol)]
        public decimal BidVol
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return _bid_vol;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _bid_vol = value;
            }
        }

        [Field(FieldAskVol)]
        public decimal AskVol
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return _ask_vol;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ask_vol = value;
            }
        }

        [Field(FieldSSAmt)]
        public string ShortSellValue
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Amount and ratio are both formatted with FormatValue. The ratio is not
                // multiplied by 100 here.
                return lib.util.Utility.FormatValue(_ss_value);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ss_value = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldSSRatio)]
        public string ShortSellRatio
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_ss_ratio);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ss_ratio = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldSSFlag)]
        public string ShortSellFlag
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // The flag is kept as the raw string received.
                return _ss_flag;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ss_flag = value;
            }
        }

        [Field(FieldSSDate)]
        public string ShortSellDate
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Parsed with Utility.ParseDate and rendered through
                // MDateHelper.GetU2UDisplayDateTime, the same path MKDataGeneralInfo3Feeder uses
                // for LastTradingDate.
                return MDateHelper.GetU2UDisplayDateTime(_ss_date);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ss_date = lib.util.Utility.ParseDate(value);
            }
        }

        [Field(FieldImbSide)]
        public string ImbalanceSide
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // The side is a raw string; only the quantity is parsed to decimal.
                return _imb_side;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _imb_side = value;
            }
        }

        [Field(FieldImbQty)]
        public string ImbalanceQty
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_imb_qty);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _imb_qty = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldRefPriceFlag)]
        public string RefPriceFlag
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return _ref_price_flag;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ref_price_flag = value;
            }
        }

        [Field(FieldRefPrice)]
        public string RefPrice
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // The reference price and both limits are rendered through
                // LocalizationHelper.DisplayPriceValue rather than FormatValue.
                return LocalizationHelper.DisplayPriceValue(_ref_price);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ref_price = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldUpLimit)]
        public string UpLimit
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return LocalizationHelper.DisplayPriceValue(_up_limit);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _up_limit = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldLowLimit)]
        public string LowLimit
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return LocalizationHelper.DisplayPriceValue(_low_limit);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _low_limit = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldCoolOffCnt)]
        public string CoolOffCounter
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike the other numeric getters, this one calls decimal.ToString directly. The
                // DefaultValue sentinel therefore appears as its plain numeric text, and no
                // FormatValue rules apply.
                return _cool_off_cnt.ToString();
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                // The counter is parsed as a decimal, the same as the price fields.
                _cool_off_cnt = lib.util.Utility.ParseDecimal(value);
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
        /// OMVPcnt has no Field attribute and reads the same _omv as OMV. It appends "%" without
        /// scaling, so a stored 12.5 becomes FormatValue(12.5) followed by "%".
        /// </summary>
        public string OMVPcnt
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return string.Format("{0}%", lib.util.Utility.FormatValue(_omv));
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

        [Field(FieldRSI14)]
        public string RSI14
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // RSI14, MA10 and MA50 are formatted with FormatValue, not with the price
                // formatter.
                return lib.util.Utility.FormatValue(_rsi14);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _rsi14 = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldMA10)]
        public string MA10
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_ma10);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ma10 = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldMA50)]
        public string MA50
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return lib.util.Utility.FormatValue(_ma50);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ma50 = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldIEP)]
        public string IEP
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // IEP is treated as a price and goes through DisplayPriceValue. IEV, just below,
                // goes through FormatValue.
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

        [Field(FieldLpBuy)]
        public string LpBuy
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Both Lp quotes are rendered as prices, and both are also inputs to LastLpAvg.
                return LocalizationHelper.DisplayPriceValue(_lp_buy);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _lp_buy = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldLpSell)]
        public string LpSell
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return LocalizationHelper.DisplayPriceValue(_lp_sell);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _lp_sell = lib.util.Utility.ParseDecimal(value);
            }
        }

        public string LastLpAvg
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // LastLpAvg has no Field attribute and no setter. It returns an empty string when
                // either side is the DefaultValue sentinel or 0. Otherwise it returns the midpoint
                // as a price: for example, _lp_buy 10.20 and _lp_sell 10.40 give
                // DisplayPriceValue(10.30).
                if (_lp_buy == lib.util.Utility.DefaultValue || _lp_sell == lib.util.Utility.DefaultValue
                    || _lp_buy == 0 || _lp_sell == 0)
                {
                    return string.Empty;
                }
                return LocalizationHelper.DisplayPriceValue((_lp_buy + _lp_sell) / 2);
            }
        }

        [Field(FieldUnderlyProdCode)]
        public string UnderlyProdCode
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // The underlying product code is stored as received. UnderlyExchCode derives its
                // value from this field.
                return _underly_prod_code;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _underly_prod_code = value;
            }
        }

        public string UnderlyExchCode
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Computed on every read by passing _underly_prod_code to
                // MDataHelper.GetExchangeCode. It has no setter, no backing field and no Field
                // attribute, and after Clear the helper receives an empty string.
                return MDataHelper.GetExchangeCode(_underly_prod_code);
            }
        }

        [Field(FieldLotSize)]
        public string LotSize
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Unlike MKDataGeneralInfo3Feeder, the setter here uses ParseDecimal, so
                // fractional text keeps its fraction in _lot_size.
                return LocalizationHelper.FormatLotSize(_lot_size);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _lot_size = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldCcy)]
        public string Ccy
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return _ccy;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _ccy = value;
            }
        }

        [Field(FieldProductSubType)]
        public string ProductSubType
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // The code from the setter is kept raw and translated by
                // LocalizationHelper.ProductSubType on each read.
                return LocalizationHelper.ProductSubType(_product_sub_type); ;
            }

            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _product_sub_type = value;
            }
        }

        [Field(FieldSpreadUp)]
        public string SpreadUp
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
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

        [Field(FieldHSIEstimate)]
        public string HSIEstimate
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // The HSI estimate is rendered as a price through DisplayPriceValue.
                return LocalizationHelper.DisplayPriceValue(_hsi_estimate);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _hsi_estimate = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldPosBuyUp)]
        public string PosBuyUp
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Both the getter and the setter use _pos_low_limit, since there is no _pos_buy_up
                // field. Code that writes this value directly must use that field.
                return LocalizationHelper.DisplayPriceValue(_pos_low_limit);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _pos_low_limit = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldPosBuyLow)]
        public string PosBuyLow
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // All four position limits share the DisplayPriceValue path and the ParseDecimal
                // setter.
                return LocalizationHelper.DisplayPriceValue(_pos_buy_low);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _pos_buy_low = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldPosSellUp)]
        public string PosSellUp
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return LocalizationHelper.DisplayPriceValue(_pos_sell_up);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _pos_sell_up = lib.util.Utility.ParseDecimal(value);
            }
        }

        [Field(FieldPosSellLow)]
        public string PosSellLow
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return LocalizationHelper.DisplayPriceValue(_pos_sell_low);
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _pos_sell_low = lib.util.Utility.ParseDecimal(value);
            }
        }


        /// <summary>
        /// A decimal pass-through like BidVol. After Clear, callers receive the DefaultValue
        /// sentinel as a number.
        /// </summary>
        [Field(FieldPosBuyProp)]
        public decimal PosBuyProp
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return _pos_buy_prop;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _pos_buy_prop = value;
            }
        }


        /// <summary>
        /// Same pass-through as PosBuyProp, for the sell side.
        /// </summary>
        [Field(FieldPosSellProp)]
        public decimal PosSellProp
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                return _pos_sell_prop;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _pos_sell_prop = value;
            }
        }

        [Field(FieldNumOfVCM)]
        public string NumOfVCM
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Kept as text with no numeric parsing. Any arithmetic on it needs a conversion by
                // the caller.
                return _num_of_vcm;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _num_of_vcm = value;
            }
        }

        [Field(FieldVCMTriggerTime)]
        public string VCMTriggerTime
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Stored as the received string. Unlike ShortSellDate, it is not parsed into a
                // DateTime, so no date formatting is applied.
                return _vcm_trigger_time;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _vcm_trigger_time = value;
            }
        }

        [Field(FieldVCMMargin)]
        public string VCMMargin
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get
            {
                // Also a raw string; the getter returns an empty string after Clear.
                return _vcm_margin;
            }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            set
            {
                _vcm_margin = value;
            }
        }
        #endregion properties
    }
}
