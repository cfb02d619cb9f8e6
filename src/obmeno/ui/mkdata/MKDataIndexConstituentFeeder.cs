/*
 * Holds one row of index-constituent market data for a Dapfor grid and raises PropertyChanged when
 * a bound value changes. Most public properties take text, parse it into a decimal backing field
 * with Convert.ToDecimal and format it back on read, and each is tagged with a field-name
 * constant. Each notifying setter reads the public delayNotify flag to choose between Notify and
 * DelayNotify; once StartNotify has run, DelayNotify records property names instead of raising
 * events. Some setters derive other values: Nominal sets Change and ChangePercent, and DayTurnover
 * recomputes Contribution from Change, so the order in which a feed sets them matters.
 */
using System;
using Dapfor.Net.Data;
using System.Collections.Generic;
using System.ComponentModel;

using obmeno.common.DapforBusinessData;

namespace obmeno.ui.mkdata
{
    /// <summary>
    /// Implements INotifyPropertyChanged by hand. The backing fields are public, and writing them
    /// directly skips parsing and raises no notification, which is how Clear and clone work.
    /// </summary>
    public class MKDataIndexConstituentFeeder : INotifyPropertyChanged
    {
        /// <summary>
        /// Row kind that the FeederType constructor stores in _rowType.
        /// </summary>
        public enum FeederType
        {
            Header, Content, Footer
        }

        protected FeederState _state = FeederState.Init;
        /// <summary>
        /// Set only by the string constructor.
        /// </summary>
        public string productID;
        protected FeederType _rowType;
        private string _spread_code;
        private string _product_type;
        public string _sub_industry_code;
        private int _page_no = 0;
        public bool _code_over = false;

        /// <summary>
        /// Each field-name constant is passed both to a FieldAttribute on its property and to a
        /// cached PropertyChangedEventArgs, so the column id and its change notification carry the
        /// same text.
        /// </summary>
        public const string FieldSeq = "seq";
        public const string FieldColCode = "code";
        public const string FieldColName = "name";
        public const string FieldSector = "sector";
        public const string FieldIndustry = "industry";
        public const string FieldSubIndustry = "sub_industry";
        public const string FieldDayVol = "volume";
        public const string FieldAmFundFlowChart = "AmFundFlowChart";
        public const string FieldPmFundFlowChart = "PmFundFlowChart";
        public const string FieldFdFundFlowChart = "FdFundFlowChart";
        public const string FieldAmFundFlow = "am_fund_flow";
        public const string FieldPmFundFlow = "pm_fund_flow";
        public const string FieldFFTurnoverRatio = "ff_turnover_ratio";
        public const string FieldSFactor = "s_factor";
        public const string FieldSpreadUp = "SpreadUp";
        public const string FieldSpreadDown = "SpreadDown";
        public const string FieldContribution = "contribution";
        public const string FieldNominal = "nominal";
        public const string FieldChange = "chg";
        public const string FieldChangePercent = "chg_pcnt";
        public const string FieldDayTurnover = "turnover";
        public const string FieldDayHigh = "day_high";
        public const string FieldDayLow = "day_low";
        public const string FieldDayOpen = "DayOpen";
        public const string FieldPrevClose = "PrevClose";
        public const string FieldRSI14 = "RSI14";
        public const string FieldPBook = "PBook";
        public const string FieldPE = "PE";
        public const string FieldYield = "Yield";
        public const string FieldAMBSPercent = "am_bs_percent";
        public const string FieldPMBSPercent = "pm_bs_percent";
        public const string FieldBidVol = "bid_vol";
        public const string FieldAskVol = "ask_vol";
        public const string FieldBid = "bid";
        public const string FieldAsk = "ask";
        public const string FieldFluctuation = "fluctuation";
        public const string FieldVariation = "variation";
        
        /// <summary>
        /// Raw backing values. A string property stores its text as given, and a decimal field is
        /// filled from text by its property's setter.
        /// </summary>
        public string _seq;
        public string _code;
        public string _name;
        public string _sector;
        public string _industry;
        public string _sub_industry;
        public decimal _day_high;
        public decimal _day_low;
        public decimal _day_open;
        public decimal _nominal;
        public decimal _prev_cls;
        public decimal _prev_cnom;
        public decimal _day_vol;
        public decimal _day_turnover;
        public decimal _am_buy;
        public decimal _am_sell;
        public decimal _pm_buy;
        public decimal _pm_sell;
        public decimal _am_fundflow;
        public decimal _pm_fundflow;
        public decimal _sfactor;
        public decimal _spread_up;
        public decimal _spread_down;
        public decimal _contribution;
        public decimal _change;
        public decimal _change_percent;
        public decimal _p_book;
        public decimal _rsi14_gain;
        public decimal _rsi14_loss;
        public decimal _rsi14;
        public decimal _yield;
        public decimal _eps;
        public decimal _bid_vol;
        public decimal _ask_vol;
        public string _bid;
        public string _ask;
        public string _am_bs_percent;
        public string _pm_bs_percent;
        public decimal _fluctuation;
        public decimal _variation;
        
        /// <summary>
        /// Leaves strings null and decimals zero; clone builds its copy from this constructor.
        /// </summary>
        public MKDataIndexConstituentFeeder()
        {
        }

        public MKDataIndexConstituentFeeder(string a_product_id)
        {
            this.productID = a_product_id;
        }

        public MKDataIndexConstituentFeeder(FeederType rowType)
        {
            _rowType = rowType;
        }

        /// <summary>
        /// Null until StartNotify runs. While it is non-null, DelayNotify stores names here as keys
        /// with true instead of raising events, so repeated changes to one property keep a single
        /// entry.
        /// </summary>
        private Dictionary<string, bool> pendingProperty = null;
        /// <summary>
        /// Each notifying setter checks this flag to pick DelayNotify over Notify. It defers
        /// nothing until StartNotify has created pendingProperty, because until then DelayNotify
        /// raises the event at once.
        /// </summary>
        public bool delayNotify = false;

        /// <summary>
        /// Explicit accessors over the private _propertyChanged delegate, so Notify and DelayNotify can test it
        /// for null before invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        private PropertyChangedEventHandler _propertyChanged;

        /// <summary>
        /// Raises the event at once if any handler is attached; with no handler the change is
        /// dropped and nothing is recorded.
        /// </summary>
        protected void Notify(PropertyChangedEventArgs args)
        {
            if (_propertyChanged != null)
            {
                _propertyChanged(this, args);
            }
        }

        /// <summary>
        /// With no handler nothing happens, not even recording. With a handler and a pending
        /// dictionary the name is recorded, otherwise this acts like Notify.
        /// </summary>
        protected void DelayNotify(PropertyChangedEventArgs args)
        {
            if (_propertyChanged != null)
            {
                if (pendingProperty != null)
                {
                    pendingProperty[args.PropertyName] = true;
                }
                else
                {
                    _propertyChanged(this, args);
                }
            }
        }

        /// <summary>
        /// Raises one notification through Notify directly, whatever delayNotify is and whether or
        /// not a pending dictionary exists.
        /// </summary>
        public void initNotify()
        {
            Notify(new System.ComponentModel.PropertyChangedEventArgs(""));
        }

        /// <summary>
        /// Replaces the pending dictionary with a new empty one, so any names recorded before are
        /// discarded.
        /// </summary>
        public void StartNotify()
        {
            pendingProperty = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Writes backing fields directly, so no notifications fire, and a subscriber sees the
        /// reset only after a later setter or initNotify. Strings become empty text rather than
        /// null.
        /// </summary>
        public void Clear() {
            _seq =  "";
            _code =  "";
            _name =  "";
            _sector = "";
            _industry = "";
            _sub_industry = "";
            _day_vol = 0;
            _day_high = 0;
            _day_low = 0;
            _day_open = 0;
            _nominal = 0;
            _change = 0;
            _change_percent = 0;
            _day_turnover = 0;
            _contribution = 0;
            _sfactor = 0;
            _pm_fundflow = 0;
            _am_fundflow = 0;
            _spread_up = 0;
            _spread_down = 0;
            _pm_sell = 0;
            _pm_buy = 0;
            _am_buy = 0;
            _am_sell = 0;
            _rsi14 = 0;
            _p_book = 0;
            _yield = 0;
            _eps = 0;
            _prev_cls = 0;
            _prev_cnom = 0;
            _bid_vol = 0;
            _ask_vol = 0;
            _bid = "";
            _ask = "";
            _am_bs_percent = "";
            _pm_bs_percent = "";
        }

        /// <summary>
        /// Built once per type and shared by all instances, so each notification reuses the same
        /// args object instead of allocating a new one.
        /// </summary>
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsSeq = new System.ComponentModel.PropertyChangedEventArgs(FieldSeq);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColCode = new System.ComponentModel.PropertyChangedEventArgs(FieldColCode);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColName = new System.ComponentModel.PropertyChangedEventArgs(FieldColName);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColSector = new System.ComponentModel.PropertyChangedEventArgs(FieldSector);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColIndustry = new System.ComponentModel.PropertyChangedEventArgs(FieldIndustry);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColSubIndustry = new System.ComponentModel.PropertyChangedEventArgs(FieldSubIndustry);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColDayVol = new System.ComponentModel.PropertyChangedEventArgs(FieldDayVol);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColAmFundFlow = new System.ComponentModel.PropertyChangedEventArgs(FieldAmFundFlow);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColPmFundFlow = new System.ComponentModel.PropertyChangedEventArgs(FieldPmFundFlow);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColAmFundFlowChart = new System.ComponentModel.PropertyChangedEventArgs(FieldAmFundFlowChart);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColPmFundFlowChart = new System.ComponentModel.PropertyChangedEventArgs(FieldPmFundFlowChart);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColFdFundFlowChart = new System.ComponentModel.PropertyChangedEventArgs(FieldPmFundFlowChart);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColFFTurnoverRatio = new System.ComponentModel.PropertyChangedEventArgs(FieldFFTurnoverRatio);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColSFactor = new System.ComponentModel.PropertyChangedEventArgs(FieldSFactor);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColContribution = new System.ComponentModel.PropertyChangedEventArgs(FieldContribution);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColNominal = new System.ComponentModel.PropertyChangedEventArgs(FieldNominal);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColChg = new System.ComponentModel.PropertyChangedEventArgs(FieldChange);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColChgPcnt = new System.ComponentModel.PropertyChangedEventArgs(FieldChangePercent);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColDayTurnover = new System.ComponentModel.PropertyChangedEventArgs(FieldDayTurnover);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColDayHigh = new System.ComponentModel.PropertyChangedEventArgs(FieldDayHigh);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColDayLow = new System.ComponentModel.PropertyChangedEventArgs(FieldDayLow);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColDayOpen = new System.ComponentModel.PropertyChangedEventArgs(FieldDayOpen);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColPrevClose = new System.ComponentModel.PropertyChangedEventArgs(FieldPrevClose);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColRSI14 = new System.ComponentModel.PropertyChangedEventArgs(FieldRSI14);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColPBook = new System.ComponentModel.PropertyChangedEventArgs(FieldPBook);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColPE = new System.ComponentModel.PropertyChangedEventArgs(FieldPE);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsColYied = new System.ComponentModel.PropertyChangedEventArgs(FieldYield);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsBidVol = new System.ComponentModel.PropertyChangedEventArgs(FieldBidVol);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsAskVol = new System.ComponentModel.PropertyChangedEventArgs(FieldAskVol);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsBid = new System.ComponentModel.PropertyChangedEventArgs(FieldBid);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsAsk = new System.ComponentModel.PropertyChangedEventArgs(FieldAsk);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsFluctuation = new System.ComponentModel.PropertyChangedEventArgs(FieldFluctuation);
        protected static readonly System.ComponentModel.PropertyChangedEventArgs ArgsVariation = new System.ComponentModel.PropertyChangedEventArgs(FieldVariation);

        /// <summary>
        /// Plain text properties store the value as given and notify on every set, even when the
        /// value is unchanged.
        /// </summary>
        [FieldAttribute(FieldSeq)]
        public string Seq { get { return _seq; } set { _seq = value; if (delayNotify) DelayNotify(ArgsSeq); else Notify(ArgsSeq); } }

        [FieldAttribute(FieldColCode)]
        public string Code { get { return _code; } set { _code = value;  if (delayNotify) DelayNotify(ArgsColCode); else Notify(ArgsColCode); } }

        [FieldAttribute(FieldColName)]
        public string Name { get { return _name; } set { _name = value; if (delayNotify) DelayNotify(ArgsColName); else Notify(ArgsColName); } }

        [FieldAttribute(FieldSector)]
        public string Sector { get { return _sector; } set { _sector = value; if (delayNotify) DelayNotify(ArgsColSector); else Notify(ArgsColSector); } }

        [FieldAttribute(FieldIndustry)]
        public string Industry { get { return _industry; } set { _industry = value; if (delayNotify) DelayNotify(ArgsColIndustry); else Notify(ArgsColIndustry); } }

        [FieldAttribute(FieldSubIndustry)]
        public string SubIndustry { get { return _sub_industry; } set { _sub_industry = value; if (delayNotify) DelayNotify(ArgsColSubIndustry); else Notify(ArgsColSubIndustry); } }

        /// <summary>
        /// Convert.ToDecimal turns null into 0 and throws FormatException on empty or non-numeric
        /// text before the field is written, so bad input keeps the old value and raises nothing.
        /// The getter uses decimal's default ToString, so the input's scale survives: "100.50"
        /// reads back as "100.50".
        /// </summary>
        [FieldAttribute(FieldDayVol)]
        public string DayVol { get { return _day_vol.ToString(); } set { _day_vol = Convert.ToDecimal(value);  if (delayNotify) DelayNotify(ArgsColDayVol); else Notify(ArgsColDayVol); } }

        [FieldAttribute(FieldDayHigh)]
        public string DayHigh { get { return _day_high.ToString(); } set { _day_high = Convert.ToDecimal(value); if(delayNotify) DelayNotify(ArgsColDayHigh); else Notify(ArgsColDayHigh); } }

        [FieldAttribute(FieldDayLow)]
        public string DayLow { get { return _day_low.ToString(); } set { _day_low = Convert.ToDecimal(value);  if (delayNotify) DelayNotify(ArgsColDayLow); else Notify(ArgsColDayLow); } }

        [FieldAttribute(FieldDayOpen)]
        public string DayOpen { get { return _day_open.ToString(); } set { _day_open = Convert.ToDecimal(value);  if (delayNotify) DelayNotify(ArgsColDayOpen); else Notify(ArgsColDayOpen); } }

        /// <summary>
        /// A new value that equals the current one does nothing: no field is written and no event
        /// is raised.
        /// </summary>
        [FieldAttribute(FieldNominal)]
        public string Nominal { get{ return _nominal.ToString(); } set { decimal tmp = Convert.ToDecimal(value); if (tmp != _nominal) {
                // When the old value is 0, as on the first tick or after Clear, Change and
                // ChangePercent are both set to 0, which also keeps the next branch from dividing
                // by zero.
                if (_nominal == 0)
                {
                    Change = "0";
                    ChangePercent = "0";
                }
                else
                {
                    // These use the old _nominal, so they must run before the assignment below.
                    // Example: old 10 and new 11 give Change "1", and ChangePercent gets the ratio
                    // 1/10 formatted with N2 as "0.10".
                    Change = (tmp - _nominal).ToString();
                    this.ChangePercent = String.Format("{0:N2}",((tmp - _nominal) / _nominal));
                }
                _nominal = tmp;
                if (delayNotify) DelayNotify(ArgsColNominal); else Notify(ArgsColNominal); } } }

        /// <summary>
        /// Plain accessor with no FieldAttribute and no notification.
        /// </summary>
        public string SpreadCode
        {
            get { return this._spread_code; }
            set { this._spread_code = value; }
        }

        /// <summary>
        /// Notifies only when the parsed value differs, and always through Notify, so delayNotify
        /// does not defer it.
        /// </summary>
        [FieldAttribute(FieldPrevClose)]
        public string PrevClose { get { return _prev_cls.ToString(); } set { if (_prev_cls != Convert.ToDecimal(value)) { _prev_cls = Convert.ToDecimal(value); Notify(ArgsColPrevClose); } } }

        /// <summary>
        /// On a changed value this recomputes Contribution as Change times the new turnover and
        /// then notifies for turnover. Contribution therefore uses whatever Change holds at that
        /// moment, so set Nominal first when both arrive. Example: Change "1.50" and turnover 1000
        /// give Contribution 1500.
        /// </summary>
        [FieldAttribute(FieldDayTurnover)]
        public string DayTurnover { get { return _day_turnover.ToString(); } set { decimal value_decimal = Convert.ToDecimal(value);
                if(value_decimal != _day_turnover) {
                    _day_turnover = value_decimal;
                    Contribution = (Change == "" ? 0 : Convert.ToDecimal(Change) * value_decimal).ToString();
                    if (delayNotify) DelayNotify(ArgsColDayTurnover); else Notify(ArgsColDayTurnover);
                } } }

        /// <summary>
        /// Notifies only when the parsed value differs, so sending the same figure again raises
        /// nothing.
        /// </summary>
        [FieldAttribute(FieldAmFundFlow)]
        public string AmFundFlow { get { return _am_fundflow.ToString(); } set {
                decimal tmp = Convert.ToDecimal(value);
                if (_am_fundflow != tmp)
                {
                    _am_fundflow = tmp;
                    if (delayNotify) DelayNotify(ArgsColAmFundFlow); else Notify(ArgsColAmFundFlow);
                } } }
        /// <summary>
        /// These store the value with no notification and no FieldAttribute, so a grid bound to
        /// this row is not told when they change.
        /// </summary>
        public string AMBuy { get { return _am_buy.ToString(); } set { _am_buy = Convert.ToDecimal(value); } }
        public string AMSell { get { return _am_sell.ToString(); } set { _am_sell = Convert.ToDecimal(value); } }

        [FieldAttribute(FieldPmFundFlow)]
        public string PmFundFlow { get { return _pm_fundflow.ToString(); } set {
                decimal tmp = Convert.ToDecimal(value);
                if (tmp != _pm_fundflow)
                {
                    _pm_fundflow = tmp;                    
                    if (delayNotify) DelayNotify(ArgsColPmFundFlow);
                    else Notify(ArgsColPmFundFlow);
                } } }
        public string PMBuy { get { return _pm_buy.ToString(); } set { _pm_buy = Convert.ToDecimal(value); } }
        public string PMSell { get { return _pm_sell.ToString(); } set { _pm_sell = Convert.ToDecimal(value); } }

        /// <summary>
        /// Reads and writes _am_bs_percent. The comparison guards only the assignment, and the
        /// notification is raised on every set.
        /// </summary>
        [FieldAttribute(FieldFFTurnoverRatio)]
        public string FFTurnoverRatio { get { return _am_bs_percent; } set { if (value != FFTurnoverRatio) { _am_bs_percent = value;}
                if (delayNotify) DelayNotify(ArgsColFFTurnoverRatio); else Notify(ArgsColFFTurnoverRatio); } }

        /// <summary>
        /// The getter formats with "F", fixed-point using the culture's default number of decimals,
        /// so 1.5 reads back as "1.50" under a two-decimal culture. Nominal sets this property, and
        /// DayTurnover reads it to compute Contribution.
        /// </summary>
        [FieldAttribute(FieldChange)]
        public string Change { get { return _change.ToString("F"); } set { decimal tmp = Convert.ToDecimal(value);
                if(tmp != _change)
                {
                    _change = tmp;
                    if (delayNotify) DelayNotify(ArgsColChg); else Notify(ArgsColChg);
                } } }

        /// <summary>
        /// Uses the same change guard and "F" formatting as Change; Nominal passes in the
        /// N2-formatted ratio.
        /// </summary>
        [FieldAttribute(FieldChangePercent)]
        public string ChangePercent { get { return _change_percent.ToString("F"); } set { decimal tmp = Convert.ToDecimal(value);
                if (tmp != _change_percent)
                {
                    _change_percent = tmp;
                    if (delayNotify) DelayNotify(ArgsColChgPcnt); else Notify(ArgsColChgPcnt);
                } } }


        /// <summary>
        /// Notifies on every set, changed or not.
        /// </summary>
        [FieldAttribute(FieldSFactor)]
        public string SFactor { get { return _sfactor.ToString(); } set { _sfactor = Convert.ToDecimal(value);
                if (delayNotify) DelayNotify(ArgsColSFactor); else Notify(ArgsColSFactor); } }


        /// <summary>
        /// The spread setters store the value and raise nothing.
        /// </summary>
        [FieldAttribute(FieldSpreadUp)]
        public string SpreadUp { get { return _spread_up.ToString(); } set { _spread_up = Convert.ToDecimal(value);} }

        [FieldAttribute(FieldSpreadDown)]
        public string SpreadDown { get { return _spread_down.ToString(); } set { _spread_down = Convert.ToDecimal(value); } }

        /// <summary>
        /// Set by DayTurnover, and notifies on every set, even when the value is unchanged.
        /// </summary>
        [FieldAttribute(FieldContribution)]
        public string Contribution { get { return _contribution.ToString("F"); } set { _contribution = Convert.ToDecimal(value);
                if (delayNotify) DelayNotify(ArgsColContribution);
                else Notify(ArgsColContribution); } }

        /// <summary>
        /// Writes only _rsi14 and leaves the gain and loss fields alone. Notifies on every set.
        /// </summary>
        [FieldAttribute(FieldRSI14)]
        public string RSI14 { get { return _rsi14.ToString("F"); } set { _rsi14 = Convert.ToDecimal(value);
                if (delayNotify) DelayNotify(ArgsColRSI14);
                else Notify(ArgsColRSI14); } }

        [FieldAttribute(FieldPBook)]
        public string PBook { get { return _p_book.ToString("F"); } set { _p_book = Convert.ToDecimal(value);
                if (delayNotify) DelayNotify(ArgsColPBook);
                else Notify(ArgsColPBook); } }

        /// <summary>
        /// Read-only and computed on each read as _nominal / _eps; for example 20 / 4 gives "5".
        /// Returns "0" when _eps is zero.
        /// </summary>
        [FieldAttribute(FieldPE)]
        public string PE { get { return _eps != 0 ? (this._nominal / this._eps).ToString() : "0";} }

        [FieldAttribute(FieldYield)]
        public string Yield { get { return _yield.ToString(); } set { _yield = Convert.ToDecimal(value);
                if (delayNotify) DelayNotify(ArgsColYied);
                else Notify(ArgsColYied); } }

        /// <summary>
        /// The getter rounds to a whole number with Convert.ToInt32, halves going to even, and then
        /// integer-divides by 100, so 12345 reads as "123" and 99 as "0". Values outside int range
        /// throw OverflowException. The setter stores the raw figure without notifying.
        /// </summary>
        [FieldAttribute(FieldBidVol)]
        public string BidVol { get { return (Convert.ToInt32(_bid_vol) / 100).ToString(); } set { _bid_vol = Convert.ToDecimal(value); } }

        [FieldAttribute(FieldAskVol)]
        public string AskVol { get { return (Convert.ToInt32(_ask_vol) / 100).ToString(); } set { _ask_vol = Convert.ToDecimal(value); } }

        /// <summary>
        /// Stored as text without parsing; notifies on every set.
        /// </summary>
        [FieldAttribute(FieldBid)]
        public string Bid { get { return _bid; } set { this._bid = value;
                if (delayNotify) DelayNotify(ArgsBid);
                else Notify(ArgsBid); } }

        [FieldAttribute(FieldAsk)]
        public string Ask { get { return _ask; } set { _ask = value;
                if (delayNotify) DelayNotify(ArgsAsk);
                else Notify(ArgsAsk); } }

        /// <summary>
        /// The getter rounds to a whole number with "F0", but the setter compares full precision,
        /// so 1.2 followed by 1.3 notifies twice although both read as "1".
        /// </summary>
        [FieldAttribute(FieldFluctuation)]
        public string Fluctuation { get { return _fluctuation.ToString("F0"); } set { decimal tmp = Convert.ToDecimal(value);
                if (tmp != _fluctuation)
                {
                    _fluctuation = tmp;
                    if (delayNotify) DelayNotify(ArgsFluctuation);
                    else Notify(ArgsFluctuation);
                } } }

        /// <summary>
        /// Same pattern as Fluctuation: the value is compared at full precision and shown rounded
        /// by "F0".
        /// </summary>
        [FieldAttribute(FieldVariation)]
        public string Variation { get { return _variation.ToString("F0"); } set { decimal tmp = Convert.ToDecimal(value);
                if (tmp != _variation)
                {
                    _variation = tmp;
                    if (delayNotify) DelayNotify(ArgsVariation);
                    else Notify(ArgsVariation);
                } } }

        /// <summary>
        /// Ignores the instance it is called on and copies some backing fields from src into a new
        /// default instance. Fields not listed, such as _seq, _nominal, _change, bid and ask, keep
        /// their defaults. The copy starts with no subscribers and delayNotify false, and since
        /// fields are written directly no events fire.
        /// </summary>
        public MKDataIndexConstituentFeeder clone(MKDataIndexConstituentFeeder src)
        {
            MKDataIndexConstituentFeeder tmp = new MKDataIndexConstituentFeeder();

            tmp._code = src._code;
            tmp._name = src._name;
            tmp._sector = src._sector;
            tmp._industry = src._industry;
            tmp._sub_industry = src._sub_industry;
            tmp._day_vol = src._day_vol;
            tmp._contribution = src._contribution;
            tmp._sfactor = src._sfactor;
            tmp._pm_fundflow = src._pm_fundflow;
            tmp._am_fundflow = src._am_fundflow;
            tmp._spread_up = src._spread_up;
            tmp._spread_down = src._spread_down;
            tmp._pm_sell = src._pm_sell;
            tmp._pm_buy = src._pm_buy;
            tmp._am_buy = src._am_buy;
            tmp._am_sell = src._am_sell;
            tmp._rsi14 = src._rsi14;
            tmp._p_book = src._p_book;
            tmp._yield = src._yield;
            tmp._eps = src._eps;

            return tmp;
        }
    }
}
