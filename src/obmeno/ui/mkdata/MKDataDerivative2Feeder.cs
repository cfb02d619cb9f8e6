/*
 * A grid row for one derivative: a warrant, a CBBC, or a stock when _derivative_type is empty. Raw
 * values sit in public fields and reach the grid through Field-tagged string properties. Most
 * setters parse text into a decimal, with empty text counting as zero, and then raise a change
 * notice using a shared, pre-built event args object so the bound cell redraws. _derivative_type
 * decides which getters show a figure and which show "N/A" or an empty string. Reading TheorChg
 * computes the theoretical change and stores it in _theo_chg; TheorChgWrnt and TheorChgCbbc only
 * read that stored value.
 */
using System;

using Dapfor.Net.Ui;
using Dapfor.Net.Data;
using Dapfor.Net.Services;

using lib.client;
using lib.common;
using lib.ui.control;
using lib.ui.obj;
using lib.util;

using obmeno.ui.price;

namespace obmeno.ui.mkdata
{
    public class MKDataDerivative2Feeder : MKDataDerivative1Feeder
    {
        /// <summary>
        /// Writing these public fields directly sends no change notice; only the property setters
        /// raise one.
        /// </summary>
        public string _code;
        public string _name;
        public string _cp_flag;
        public string _type;
        public string _exch;

        // Warrant
        public decimal _call_price;
        public decimal _iv;
        public decimal _prem;
        public decimal _eff_gearing;
        public decimal _theo_chg;

        // CBBC
        public decimal _exce_price_up;
        public decimal _exce_price_low;

        //general
        public decimal _omv; //only for CBBC
        /// <summary>
        /// Whole days, parsed with int.Parse, so text such as "12.5" throws instead of being
        /// rounded.
        /// </summary>
        private int _avail_trade_days; //only for CBBC
        public decimal _delta;
        public decimal _theta;
        public decimal _ent_ratio;
        public decimal _bid;
        public decimal _ask;
        public string _expiry_date;
        public string _issuer;
        public string _derivative_type;
        public string _trading_status;
        public decimal _underly_nominal;
        public decimal _underly_prev_cls;
        public bool _code_over;

        private string _spread_code;
        private string _product_type;

        /// <summary>
        /// The Field attribute on each property binds it to the grid column with this id, and the
        /// matching Args object below sends change notices for that column.
        /// </summary>
        public const string FieldColCode = "code";
        public const string FieldColName = "name";
        public const string FieldColCpFlag = "cp_flag";
        public const string FieldColType = "type";
        public const string FieldColExch = "exch";
        public const string FieldColCallPrice = "call_price";
        public const string FieldColIV = "iv";
        public const string FieldColPrem = "premium";
        public const string FieldColEffGearing = "eff_gearing";
        public const string FieldColTheorChg = "theo_chg";
        public const string FieldColIssuer = "issuer";
        public const string FieldColExcePriceUp = "exce_price_up";
        public const string FieldColExcePriceLow = "exce_price_low";
        public const string FieldColExpiryDate = "expiry_date";
        public const string FieldColOMV = "omv";
        public const string FieldColAvailTradeDays = "avail_trade_day";
        public const string FieldColDelta = "delta";
        public const string FieldColTheta = "theta";
        public const string FieldColEntRatio = "ent_ratio";
        public const string FieldColBid = "bid";
        public const string FieldColAsk = "ask";

        public const string FieldCpFlag = "CpFlag";
        public const string FieldExcePriceUp = "ExcePriceUp";
        public const string FieldExcePriceLow = "ExcePriceLow";
        /// <summary>
        /// UnderlyNominal and UnderlyPrevCls are bound under these ids, but their setters raise the
        /// theo_chg notice instead.
        /// </summary>
        public const string FieldUnderlyNominal = "UnderlyNominal";
        public const string FieldUnderlyPrevCls = "UnderlyPrevCls";

        /// <summary>
        /// Each args object is built once and reused for every change notice, so frequent updates
        /// create no new objects.
        /// </summary>
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColCode = new System.ComponentModel.PropertyChangedEventArgs(FieldColCode);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColName = new System.ComponentModel.PropertyChangedEventArgs(FieldColName);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColCpFlag = new System.ComponentModel.PropertyChangedEventArgs(FieldColCpFlag);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColType = new System.ComponentModel.PropertyChangedEventArgs(FieldColType);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColCallPrice = new System.ComponentModel.PropertyChangedEventArgs(FieldColCallPrice);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColIV = new System.ComponentModel.PropertyChangedEventArgs(FieldColIV);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColPrem = new System.ComponentModel.PropertyChangedEventArgs(FieldColPrem);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColEffGearing = new System.ComponentModel.PropertyChangedEventArgs(FieldColEffGearing);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColTheorChg = new System.ComponentModel.PropertyChangedEventArgs(FieldColTheorChg);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColIssuer = new System.ComponentModel.PropertyChangedEventArgs(FieldColIssuer);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColExcePriceUp = new System.ComponentModel.PropertyChangedEventArgs(FieldColExcePriceUp);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColExcePriceLow = new System.ComponentModel.PropertyChangedEventArgs(FieldColExcePriceLow);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColExpiryDate = new System.ComponentModel.PropertyChangedEventArgs(FieldColExpiryDate);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColOMV = new System.ComponentModel.PropertyChangedEventArgs(FieldColOMV);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColAvailTradeDays = new System.ComponentModel.PropertyChangedEventArgs(FieldColAvailTradeDays);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColDelta = new System.ComponentModel.PropertyChangedEventArgs(FieldColDelta);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColTheta = new System.ComponentModel.PropertyChangedEventArgs(FieldColTheta);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColEntRatio = new System.ComponentModel.PropertyChangedEventArgs(FieldColEntRatio);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColBid = new System.ComponentModel.PropertyChangedEventArgs(FieldColBid);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColAsk = new System.ComponentModel.PropertyChangedEventArgs(FieldColAsk);

        /// <summary>
        /// _derivative_type must be set before this runs: a null value throws here. The EffGearing
        /// and TheorChg variants below call this first.
        /// </summary>
        public bool isStock()
        {
            return _derivative_type.Length == 0;
        }

        /// <summary>
        /// The match is exact and case-sensitive, so only "W" counts; isCbbc likewise matches only
        /// "CBBC".
        /// </summary>
        public bool isWarrant()
        {
            return _derivative_type == "W";
        }

        public bool isCbbc()
        {
            return _derivative_type == "CBBC";
        }

        /// <summary>
        /// Notifies by property name, which creates a new args object on each set, unlike the
        /// shared Args fields.
        /// </summary>
        public string ProductType
        {
            get { return _product_type; }
            set
            {
                _product_type = value;
                NotifyPropertyChanged("ProductType");
            }
        }

        [Field(FieldColCode)]
        public string Code
        {
            get { return _code; }
            set
            {
                _code = value;
                NotifyPropertyChanged(ArgsColCode);
            }
        }

        [Field(FieldColName)]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                NotifyPropertyChanged(ArgsColName);
            }
        }

        [Field(FieldColCpFlag)]
        public string CpFlag
        {
            get { return _cp_flag; }
            set
            {
                _cp_flag = value;
                NotifyPropertyChanged(ArgsColCpFlag);
            }
        }

        [Field(FieldColType)]
        public string Type
        {
            get { return _type; }
            set
            {
                _type = value;
                NotifyPropertyChanged(ArgsColType);
            }
        }

        [Field(FieldColCallPrice)]
        public string CallPrice
        {
            // A non-warrant shows an empty string here, while IV and Prem show "N/A".
            get { return isWarrant()? _call_price.ToString("N3") : ""; }
            set
            {
                // Empty input is replaced by "0" before parsing, so a blank update clears the
                // price.
                if("".Equals(value))
                    this._call_price = lib.util.Misc.parseDecimal("0");
                else
                    this._call_price = lib.util.Misc.parseDecimal(value);
                NotifyPropertyChanged(ArgsColCallPrice);
            }
        }

        [Field(FieldColIV)]
        public string IV
        {
            // The value is stored as a fraction and shown as a percentage; for example 0.253 is
            // shown as "25.30%".
            get { return isWarrant() ? (_iv * 100).ToString("N2") + "%" : "N/A"; }
            set
            {
                if ("".Equals(value))
                    this._iv = lib.util.Misc.parseDecimal("0");
                else
                    this._iv = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColIV);
            }
        }

        [Field(FieldColPrem)]
        public string Prem
        {
            // There is no setter, so _prem is only changed through the public field, and that
            // sends no notice.
            get { return isWarrant() ? (_prem * 100).ToString("N2") + "%" : "N/A"; }
        }

        [Field(FieldColEffGearing)]
        public string EffGearing
        {
            get { return isWarrant() ? _eff_gearing.ToString("N2") : "N/A"; }
        }

        /// <summary>
        /// Also needs _type set, since Equals is called on it. A warrant or any other non-stock,
        /// non-CBBC product shows its gearing unless _type is BBBullBear or BBIssue.
        /// </summary>
        public string EffGearingWrnt
        {
            get
            {
                if (isStock() || isCbbc())
                    return "N/A";
                if (_type.Equals(OBMENOConst.BBBullBear) || _type.Equals(OBMENOConst.BBIssue))
                    return "N/A";
                else
                    return _eff_gearing.ToString("N2");
            }
        }

        /// <summary>
        /// The reverse of EffGearingWrnt: the gearing is shown only for a product that is neither a
        /// warrant nor a stock and whose _type is BBBullBear or BBIssue.
        /// </summary>
        public string EffGearingCbbc
        {
            get
            {
                if (isStock() || isWarrant())
                    return "N/A";
                if (_type.Equals(OBMENOConst.BBBullBear) || _type.Equals(OBMENOConst.BBIssue))
                    return this._eff_gearing.ToString("N2");
                else
                    return "N/A";
            }
        }

        [Field(FieldUnderlyNominal)]
        public string UnderlyNominal
        {
            get { return isWarrant() ? _underly_nominal.ToString("N3") : "N/A";}
            set
            {
                if ("".Equals(value))
                    this._underly_nominal = 0;
                else
                    this._underly_nominal = lib.util.Misc.parseDecimal(value);

                // Raises the theo_chg notice because TheorChg is computed from this value, so the
                // grid reads the new result.
                NotifyPropertyChanged(ArgsColTheorChg);
            }
        }

        [Field(FieldUnderlyPrevCls)]
        public string UnderlyPrevCls
        {
            get { return isWarrant() ? _underly_prev_cls.ToString("N3") : "N/A"; }
            set
            {
                if ("".Equals(value))
                    this._underly_prev_cls = 0;
                else
                    this._underly_prev_cls = lib.util.Misc.parseDecimal(value);

                // Same as UnderlyNominal: a new previous close changes TheorChg, so the theo_chg
                // column is told to refresh.
                NotifyPropertyChanged(ArgsColTheorChg);
            }
        }

        /// <summary>
        /// The getter also writes _theo_chg. Reading it on a non-warrant resets _theo_chg to zero,
        /// and TheorChgCbbc then shows 0.000.
        /// </summary>
        [Field(FieldColTheorChg)]
        public string TheorChg
        {
            get 
            { 
                if(isWarrant())
                {
                    // Worked example: underlying 105 against a previous close of 100, delta 0.5
                    // and _ent_ratio 0.25 give (105 - 100) * 0.5 / 0.25 = 10.000. A zero
                    // underlying figure or entitlement ratio gives zero.
                    if ((this._underly_nominal != 0) && (this._underly_prev_cls != 0) && (this._ent_ratio != 0))
                        _theo_chg = (_underly_nominal - _underly_prev_cls) * _delta / _ent_ratio;
                    else
                        _theo_chg = 0;
                }
                else
                    _theo_chg = 0;

                return isWarrant()? this._theo_chg.ToString("N3") : "N/A";
            }
        }

        /// <summary>
        /// Reads only the stored _theo_chg and does not recompute it, so the value shown is the one
        /// from the last TheorChg read or field write.
        /// </summary>
        public string TheorChgWrnt
        {
            get
            {
                if (this.isCbbc() || this.isStock())
                    return "N/A";

                if (_type.Equals(OBMENOConst.BBBullBear) || _type.Equals(OBMENOConst.BBIssue))
                    return "N/A";
                else
                    return this._theo_chg.ToString("N3");
            }
        }

        /// <summary>
        /// Also reads only the stored value. For a CBBC whose _type is BBBullBear or BBIssue, it
        /// shows the last value written to _theo_chg.
        /// </summary>
        public string TheorChgCbbc
        {
            get
            {
                if (this.isWarrant() || this.isStock())
                    return "N/A";

                if (_type.Equals(OBMENOConst.BBBullBear) || _type.Equals(OBMENOConst.BBIssue))
                    return this._theo_chg.ToString("N3");
                else
                    return "N/A";
            }
        }

        [Field(FieldColIssuer)]
        public string Issuer
        {
            get { return _issuer; }
            set
            {
                _issuer = value;
                NotifyPropertyChanged(ArgsColIssuer);
            }
        }

        [Field(FieldColExcePriceUp)]
        public string ExcePriceUp
        {
            // ExcePriceUp and ExcePriceLow show a value only for a CBBC; every other product shows
            // "N/A".
            get { return isCbbc()? _exce_price_up.ToString("N3") : "N/A" ; }
            set
            {
                if ("".Equals(value))
                    this._exce_price_up = lib.util.Misc.parseDecimal("0");
                else
                    this._exce_price_up = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColExcePriceUp);
            }
        }

        [Field(FieldColExcePriceLow)]
        public string ExcePriceLow
        {
            get { return isCbbc()? _exce_price_low.ToString("N3"): "N/A"; }
            set
            {
                if ("".Equals(value))
                    this._exce_price_low = lib.util.Misc.parseDecimal("0");
                else
                    this._exce_price_low = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColExcePriceLow);
            }
        }

        [Field(FieldColExpiryDate)]
        public string ExpiryDate
        {
            // The date text is stored as given. A non-CBBC reads back an empty string, not "N/A".
            get { return isCbbc()? _expiry_date : ""; }
            set
            {
                _expiry_date = value;
                NotifyPropertyChanged(ArgsColExpiryDate);
            }
        }

        [Field(FieldColOMV)]
        public string OMV
        {
            // A non-CBBC also gets an empty string here, unlike the "N/A" used for the exercise
            // prices.
            get { return isCbbc()? _omv.ToString("N3") : ""; }
            set
            {
                if ("".Equals(value))
                    this._omv = lib.util.Misc.parseDecimal("0");
                else
                    this._omv = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColOMV);
            }
        }

        [Field(FieldColAvailTradeDays)]
        public string AvailTradeDays
        {
            get { return isCbbc()? _avail_trade_days.ToString() : ""; }
            set
            {
                if ("".Equals(value))
                    this._avail_trade_days = 0;
                else
                    this._avail_trade_days = int.Parse(value);

                NotifyPropertyChanged(ArgsColAvailTradeDays);
            }
        }

        [Field(FieldColDelta)]
        public string Delta
        {
            // Delta, Theta, EntRatio, Bid and Ask are shown for every product type. For example, a
            // delta of 0.5 reads "0.5000".
            get { return _delta.ToString("N4"); }
            set
            {
                if ("".Equals(value))
                    this._delta = lib.util.Misc.parseDecimal("0");
                else
                    this._delta = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColDelta);
            }
        }

        [Field(FieldColTheta)]
        public string Theta
        {
            get { return _theta.ToString("N4"); }
            set
            {
                if ("".Equals(value))
                    this._theta = lib.util.Misc.parseDecimal("0");
                else
                    this._theta = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColTheta);
            }
        }

        [Field(FieldColEntRatio)]
        public string EntRatio
        {
            // Five decimals, so 0.1 reads "0.10000". A value of zero makes TheorChg report zero
            // instead of dividing.
            get { return _ent_ratio.ToString("N5"); }
            set
            {
                if ("".Equals(value))
                    this._ent_ratio = lib.util.Misc.parseDecimal("0");
                else
                    this._ent_ratio = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColEntRatio);
            }
        }

        [Field(FieldColBid)]
        public string Bid
        {
            get { return _bid.ToString("N3"); }
            set
            {
                if ("".Equals(value))
                    this._bid = lib.util.Misc.parseDecimal("0");
                else
                    this._bid = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColBid);
            }
        }

        [Field(FieldColAsk)]
        public string Ask
        {
            get { return _ask.ToString("N3"); }
            set
            {
                if ("".Equals(value))
                    this._ask = lib.util.Misc.parseDecimal("0");
                else
                    this._ask = lib.util.Misc.parseDecimal(value);

                NotifyPropertyChanged(ArgsColAsk);
            }
        }

        public string TradingStatus
        {
            get { return _trading_status; }
            set
            {
                _trading_status = value;
                NotifyPropertyChanged("TradingStatus");
            }
        }

        /// <summary>
        /// No notice is raised, even though this value decides which of the getters above show a
        /// figure, so the grid is not told that those cells changed.
        /// </summary>
        public string DerivativeType
        {
            get { return _derivative_type; }
            set { _derivative_type = value; }
        }

        /// <summary>
        /// Stores the exchange code as given, with no change notice.
        /// </summary>
        public string ExchangeCode
        {
            get { return _exch; }
            set { _exch = value; }
        }
    }
}
