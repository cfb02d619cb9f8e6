/*
 * A bindable row object: each property tagged with Field is a column, and its setter raises
 * PropertyChanged so a bound view can refresh that cell. A setter stores the value and raises a
 * change only when the value differs. The event args are cached once in the static constructor.
 * Color properties have no Field of their own, so they raise the id of the value they tint. Some
 * setters also raise related ids, so a dependent cell refreshes along with its source.
 */
namespace obmeno.ui.client
{
    using Dapfor.Net.Data;
    using Dapfor.Net.Formats;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    internal class IndexFeeder : INotifyPropertyChanged
    {
        /// <summary>
        /// These id constants must match the strings in the Field attributes and in the Notify
        /// switch, so renaming a column means changing all three together.
        /// </summary>
        public const string FieldCode1 = "Code1";
        /// <summary>
        /// These are shared by all instances and set only in the static constructor, so raising a
        /// change needs no new args object.
        /// </summary>
        protected static readonly PropertyChangedEventArgs ArgsCode1;
        protected static readonly PropertyChangedEventArgs ArgsCode2;
        protected static readonly PropertyChangedEventArgs ArgsChange1;
        protected static readonly PropertyChangedEventArgs ArgsChangePct1;
        protected static readonly PropertyChangedEventArgs ArgsLeftContent2;
        protected static readonly PropertyChangedEventArgs ArgsNominal1;
        protected static readonly PropertyChangedEventArgs ArgsNominal2;
        protected static readonly PropertyChangedEventArgs ArgsRightContent2;
        protected string _change1;
        protected Color _colorChange1;
        protected Color _colorChangePct1;
        protected Color _colorLeft2;
        protected Color _colorNominal1;
        protected Color _colorNominal2;
        protected Color _colorRight2;
        protected string _left2;
        protected decimal _nominal1;
        protected decimal _nominal2;
        protected string _right2;
        public const string FieldChange1 = "Change1";
        public const string FieldChangePct1 = "ChangePct1";
        public const string FieldCode2 = "Code2";
        public const string FieldLeftBracket2 = "LeftBracket2";
        public const string FieldLeftContent2 = "LeftContent2";
        public const string FieldNominal1 = "Nominal1";
        public const string FieldNominal2 = "Nominal2";
        public const string FieldRightBracket2 = "RightBracket2";
        public const string FieldRightContent2 = "RightContent2";
        protected string _changePct1;
        protected string _code1;
        protected string _code2;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs once before the type is first used; each cached args carries the same name as its
        /// Field id.
        /// </summary>
        static IndexFeeder()
        {
            ArgsCode1 = new PropertyChangedEventArgs("Code1");
            ArgsNominal1 = new PropertyChangedEventArgs("Nominal1");
            ArgsChange1 = new PropertyChangedEventArgs("Change1");
            ArgsChangePct1 = new PropertyChangedEventArgs("ChangePct1");
            ArgsCode2 = new PropertyChangedEventArgs("Code2");
            ArgsNominal2 = new PropertyChangedEventArgs("Nominal2");
            ArgsLeftContent2 = new PropertyChangedEventArgs("LeftContent2");
            ArgsRightContent2 = new PropertyChangedEventArgs("RightContent2");
        }

        /// <summary>
        /// Maps a field id to its cached args. An id with no case, such as Diff1 or Turnover,
        /// raises nothing, so subclasses use the args overload instead. With no subscribers,
        /// nothing is raised.
        /// </summary>
        protected void Notify(string fieldId)
        {
            if (this.PropertyChanged != null)
            {
                switch (fieldId)
                {
                    case "Code1":
                        this.PropertyChanged(this, ArgsCode1);
                        break;

                    case "Nominal1":
                        this.PropertyChanged(this, ArgsNominal1);
                        break;

                    case "Change1":
                        this.PropertyChanged(this, ArgsChange1);
                        break;

                    case "ChangePct1":
                        this.PropertyChanged(this, ArgsChangePct1);
                        break;

                    case "Code2":
                        this.PropertyChanged(this, ArgsCode2);
                        break;

                    case "Nominal2":
                        this.PropertyChanged(this, ArgsNominal2);
                        break;

                    case "LeftContent2":
                        this.PropertyChanged(this, ArgsLeftContent2);
                        break;

                    case "RightContent2":
                        this.PropertyChanged(this, ArgsRightContent2);
                        break;
                }
            }
        }

        /// <summary>
        /// Raises the given args as they are; subclasses use it for fields that have no case in the
        /// string switch.
        /// </summary>
        protected void Notify(PropertyChangedEventArgs args)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, args);
            }
        }

        [Field("Change1")]
        public string Change1
        {
            get
            {
                return this._change1;
            }
            set
            {
                // String != compares contents, so assigning an equal string raises no event.
                if (this._change1 != value)
                {
                    this._change1 = value;
                    this.Notify("Change1");
                }
            }
        }

        /// <summary>
        /// Tints the Change1 cell; a change is announced under Change1 because the color has no
        /// field id.
        /// </summary>
        public Color ColorChange1
        {
            get
            {
                return this._colorChange1;
            }
            set
            {
                // Color equality in System.Drawing compares name and state as well as ARGB, so
                // Color.Red and Color.FromArgb(255, 0, 0) count as different and raise a change.
                if (this._colorChange1 != value)
                {
                    this._colorChange1 = value;
                    this.Notify("Change1");
                }
            }
        }

        public Color ColorChangePct1
        {
            get
            {
                return this._colorChangePct1;
            }
            set
            {
                if (this._colorChangePct1 != value)
                {
                    this._colorChangePct1 = value;
                    this.Notify("ChangePct1");
                }
            }
        }

        public Color ColorLeft2
        {
            get
            {
                return this._colorLeft2;
            }
            set
            {
                if (this._colorLeft2 != value)
                {
                    this._colorLeft2 = value;
                    this.Notify("LeftContent2");
                }
            }
        }

        public Color ColorNominal1
        {
            get
            {
                return this._colorNominal1;
            }
            set
            {
                if (this._colorNominal1 != value)
                {
                    this._colorNominal1 = value;
                    // Nominal1's color also refreshes Change1 and ChangePct1, so all three cells
                    // update together, in the order below.
                    this.Notify("Nominal1");
                    this.Notify("Change1");
                    this.Notify("ChangePct1");
                }
            }
        }

        public Color ColorNominal2
        {
            get
            {
                return this._colorNominal2;
            }
            set
            {
                if (this._colorNominal2 != value)
                {
                    this._colorNominal2 = value;
                    this.Notify("Nominal2");
                }
            }
        }

        public Color ColorRight2
        {
            get
            {
                return this._colorRight2;
            }
            set
            {
                if (this._colorRight2 != value)
                {
                    this._colorRight2 = value;
                    this.Notify("RightContent2");
                }
            }
        }

        [Field("Code1")]
        public string Code1
        {
            get
            {
                return this._code1;
            }
            set
            {
                if (this._code1 != value)
                {
                    this._code1 = value;
                    this.Notify("Code1");
                }
            }
        }

        [Field("Code2")]
        public string Code2
        {
            get
            {
                return this._code2;
            }
            set
            {
                if (this._code2 != value)
                {
                    this._code2 = value;
                    this.Notify("Code2");
                }
            }
        }

        [Field("ChangePct1")]
        public string ChangePct1
        {
            get
            {
                return this._changePct1;
            }
            set
            {
                if (this._changePct1 != value)
                {
                    this._changePct1 = value;
                    this.Notify("ChangePct1");
                }
            }
        }

        /// <summary>
        /// Constant text with no setter, so it never raises a change.
        /// </summary>
        [Field("LeftBracket2")]
        public string LeftBracket2
        {
            get
            {
                return "(";
            }
        }

        [Field("LeftContent2")]
        public string LeftContent2
        {
            get
            {
                return this._left2;
            }
            set
            {
                if (this._left2 != value)
                {
                    this._left2 = value;
                    // Changing the left text also raises Nominal2, so the Nominal2 cell is
                    // refreshed alongside it.
                    this.Notify("LeftContent2");
                    this.Notify("Nominal2");
                }
            }
        }

        /// <summary>
        /// As a .NET custom numeric format, #,###.## turns 1234.567 into 1,234.57 and turns 0 into
        /// an empty string, because every digit placeholder is optional.
        /// </summary>
        [Field("Nominal1"), Format("#,###.##")]
        public decimal Nominal1
        {
            get
            {
                return this._nominal1;
            }
            set
            {
                // decimal.CompareTo ignores scale: with 1.0 stored, setting 1.00 compares as 0, so
                // the old value keeps its scale and no event is raised.
                if (this._nominal1.CompareTo(value) != 0)
                {
                    this._nominal1 = value;
                    // Change1 and ChangePct1 are raised too, so those cells refresh with the new
                    // nominal even though their own strings are set separately.
                    this.Notify("Nominal1");
                    this.Notify("Change1");
                    this.Notify("ChangePct1");
                }
            }
        }

        [Format("#,###.##"), Field("Nominal2")]
        public decimal Nominal2
        {
            get
            {
                return this._nominal2;
            }
            set
            {
                // Uses the same scale-blind comparison as Nominal1, but raises only Nominal2
                // itself.
                if (this._nominal2.CompareTo(value) != 0)
                {
                    this._nominal2 = value;
                    this.Notify("Nominal2");
                }
            }
        }

        [Field("RightBracket2")]
        public string RightBracket2
        {
            get
            {
                return ")";
            }
        }

        [Field("RightContent2")]
        public string RightContent2
        {
            get
            {
                return this._right2;
            }
            set
            {
                if (this._right2 != value)
                {
                    this._right2 = value;
                    // Like LeftContent2, this also refreshes Nominal2.
                    this.Notify("RightContent2");
                    this.Notify("Nominal2");
                }
            }
        }
    }
}
