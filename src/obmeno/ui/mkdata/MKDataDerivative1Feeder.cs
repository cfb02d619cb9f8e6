/*
 * Holds one grid row of derivative market figures: decimal values parsed from text on write,
 * returned as text on read, and announced to listeners through PropertyChanged. Each published
 * property carries a Field attribute whose name is a string constant, and the same constant builds
 * a cached PropertyChangedEventArgs, so a notification names the field that the attribute
 * declares. The setters parse the text, compare it with the stored decimal and store only a
 * differing value, and most then raise a notification, so repeated writes of an equal value raise
 * nothing. Subscribing to PropertyChanged at once fires a RowType notification to the handlers
 * attached at that moment.
 */
namespace obmeno.ui.mkdata
{
    using System;
    using System.ComponentModel;

    using Dapfor.Net.Data;
    using obmeno.common;

    public class MKDataDerivative1Feeder : INotifyPropertyChanged
    {
        /// <summary>
        /// Kind of row this instance represents; it is only stored and reported through RowType
        /// here, and nothing in this class branches on it.
        /// </summary>
        public enum FeederType
        {
            Header, Content, Footer
        }

        private FeederType _rowType;
        /// <summary>
        /// The backing decimals are public, so code that writes them directly skips the parsing,
        /// the equality check and the change notification that the string properties provide.
        /// </summary>
        public decimal _nominal;
        public decimal _prev_cls;
        public decimal _chg;
        public decimal _chg_pcnt;
        public decimal _volume;
        public decimal _turnover;
        public decimal _day_high;
        public decimal _day_low;

        /// <summary>
        /// Each constant serves twice, as the name in a Field attribute and as the property name in
        /// the cached event args below, so the two uses must stay equal.
        /// </summary>
        public const string FieldRowType = "RowType";
        public const string FieldColNominal = "nominal";
        public const string FieldColPrevCls = "prev_cls";
        public const string FieldColChg = "chg";
        public const string FieldColChgPcnt = "chg_pcnt";
        public const string FieldColVolume = "volume";
        public const string FieldColTurnover = "turnover";
        public const string FieldColDayHigh = "day_high";
        public const string FieldColDayLow = "day_low";

        /// <summary>
        /// Created once per type, so every notification reuses the same args object instead of
        /// allocating one per change.
        /// </summary>
        protected static readonly PropertyChangedEventArgs ArgsRowType = new PropertyChangedEventArgs(FieldRowType);
        protected static readonly PropertyChangedEventArgs ArgsColNominal = new PropertyChangedEventArgs(FieldColNominal);
        protected static readonly PropertyChangedEventArgs ArgsColChg = new PropertyChangedEventArgs(FieldColChg);
        protected static readonly PropertyChangedEventArgs ArgsColChgPcnt = new PropertyChangedEventArgs(FieldColChgPcnt);
        protected static readonly PropertyChangedEventArgs ArgsColVolume = new PropertyChangedEventArgs(FieldColVolume);
        protected static readonly PropertyChangedEventArgs ArgsColTurnover = new PropertyChangedEventArgs(FieldColTurnover);
        protected static readonly PropertyChangedEventArgs ArgsColDayHigh = new PropertyChangedEventArgs(FieldColDayHigh);
        protected static readonly PropertyChangedEventArgs ArgsColDayLow = new PropertyChangedEventArgs(FieldColDayLow);
        private obmeno.common.DapforBusinessData.FeederState _state;

        public void Clear()
        {

        }

        public MKDataDerivative1Feeder()
        {
        }

        /// <summary>
        /// Sets the row kind directly, so no RowType notification is raised during construction,
        /// when no handler can be attached yet anyway.
        /// </summary>
        public MKDataDerivative1Feeder(FeederType rowType)
        {
            _rowType = rowType;
        }

        /*===============  Start of Array Fields Definition ===============*/
        [Field(FieldRowType)]
        public FeederType RowType
        {
            get
            {
                return _rowType;
            }
            set
            {
                // Notifies only on an actual change of row kind.
                if (_rowType != value)
                {
                    _rowType = value;
                    Notify(ArgsRowType);
                }
            }
        }

        [Field(FieldColNominal)]
        public string Nominal
        {
            get
            {
                // decimal.ToString prints the stored scale, so 12.50m reads back as "12.50", not
                // "12.5", in the current culture's number format.
                return this._nominal.ToString();
            }
            set
            {
                // Decimal equality ignores trailing zeros, so writing 1.00 over a stored 1.0
                // counts as no change: the old value keeps its scale and nothing is raised.
                decimal parsed = DapforUtility.ParseDecimal(value);
                if (this._nominal != parsed)
                {
                    this._nominal = parsed;
                    Notify(ArgsColNominal);
                }
            }
        }
        [Field(FieldColPrevCls)]
        public string PrevCls
        {
            get
            {
                return this._prev_cls.ToString();
            }
            set
            {
                decimal parsed = DapforUtility.ParseDecimal(value);
                if (this._prev_cls != parsed)
                {
                    this._prev_cls = parsed;
                }
            }
        }
        [Field(FieldColChg)]
        public string Chg
        {
            get
            {
                return this._chg.ToString();
            }
            set
            {
                decimal parsed = DapforUtility.ParseDecimal(value);
                if (this._chg != parsed)
                {
                    this._chg = parsed;
                    Notify(ArgsColChg);
                }
            }
        }
        [Field(FieldColChgPcnt)]
        public string ChgPcnt
        {
            get
            {
                // The stored value is treated as already being a percentage and the sign is
                // appended without scaling, so 1234.5 reads as "1,234.50%" and 0 as "0.00%".
                return this._chg_pcnt.ToString("#,##0.00") + "%";
            }
            set
            {
                decimal parsed = DapforUtility.ParseDecimal(value);
                if (this._chg_pcnt != parsed)
                {
                    this._chg_pcnt = parsed;
                    Notify(ArgsColChgPcnt);
                }
            }
        }
        [Field(FieldColVolume)]
        public string Volume
        {
            get
            {
                return this._volume.ToString();
            }
            set
            {
                decimal parsed = DapforUtility.ParseDecimal(value);
                if (this._volume != parsed)
                {
                    this._volume = parsed;
                    Notify(ArgsColVolume);
                }
            }
        }
        [Field(FieldColTurnover)]
        public string Turnover
        {
            get
            {
                return this._turnover.ToString();
            }
            set
            {
                decimal parsed = DapforUtility.ParseDecimal(value);
                if (this._turnover != parsed)
                {
                    this._turnover = parsed;
                    Notify(ArgsColTurnover);
                }
            }
        }
        [Field(FieldColDayHigh)]
        public string DayHigh
        {
            get
            {
                return this._day_high.ToString();
            }
            set
            {
                decimal parsed = DapforUtility.ParseDecimal(value);
                if (this._day_high != parsed)
                {
                    this._day_high = parsed;
                    Notify(ArgsColDayHigh);
                }
            }
        }
        [Field(FieldColDayLow)]
        public string DayLow
        {
            get
            {
                return this._day_low.ToString();
            }
            set
            {
                decimal parsed = DapforUtility.ParseDecimal(value);
                if (this._day_low != parsed)
                {
                    this._day_low = parsed;
                    Notify(ArgsColDayLow);
                }
            }
        }

        /*===============  End of Array Fields Definition ===============*/
        public MKDataDerivative1Feeder clone()
        {
            // MemberwiseClone copies every field, including _propertyChanged, so the copy starts
            // with the same handler list, and handlers attached to the original before cloning
            // also hear changes made on the copy.
            return (MKDataDerivative1Feeder)this.MemberwiseClone();
        }


        /// <summary>
        /// Backing delegate for the custom event accessors below; it is null while there are no
        /// subscribers.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                this._propertyChanged += value;
                // Every handler already attached, as well as the one just added, receives a
                // RowType notification at subscription time.
                this.Notify(ArgsRowType);
            }

            remove
            {
                this._propertyChanged -= value;
            }
        }

        /// <summary>
        /// Central raise point; it does nothing while no handler is attached, so setters can call
        /// it without checking first.
        /// </summary>
        protected void Notify(PropertyChangedEventArgs args)
        {
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, args);
            }
        }

        /// <summary>
        /// Raises PropertyChanged for a property by name (properties with no cached args).
        /// </summary>
        protected void NotifyPropertyChanged(string a_property_name)
        {
            // Builds new args on each call, unlike the cached static instances the setters pass.
            Notify(new PropertyChangedEventArgs(a_property_name));
        }

        protected void NotifyPropertyChanged(PropertyChangedEventArgs a_args)
        {
            Notify(a_args);
        }
    }
}
