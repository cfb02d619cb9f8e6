/*
 * Extends IndexFeeder with a Turnover text field and three fields whose values are fixed strings:
 * a pair of brackets and a label. Like Diff1 in IndexBottomFeeder, a Turnover change is announced
 * by passing ArgsTurnover to the base args overload of Notify, because the string switch has no
 * Turnover case.
 */
namespace obmeno.ui.client
{
    using Dapfor.Net.Data;
    using System.ComponentModel;

    internal class IndexTopFeeder : IndexFeeder
    {
        public const string FieldLeftBracket1 = "LeftBracket1";
        public const string FieldRightBracket1 = "RightBracket1";
        protected static readonly PropertyChangedEventArgs ArgsTurnover;
        private string _turnover;
        public const string FieldTurnover = "Turnover";
        public const string FieldTurnoverLabel = "TurnoverLabel";

        static IndexTopFeeder()
        {
            ArgsTurnover = new PropertyChangedEventArgs("Turnover");
        }

        [Field("Turnover")]
        public string Turnover
        {
            get
            {
                return this._turnover;
            }
            set
            {
                // Strings compare by contents, so an equal value raises nothing.
                if (this._turnover != value)
                {
                    this._turnover = value;
                    this.Notify(ArgsTurnover);
                }
            }
        }

        [Field("LeftBracket1")]
        public string LeftBracket1
        {
            get
            {
                return "(";
            }
        }

        [Field("RightBracket1")]
        public string RightBracket1
        {
            get
            {
                return ")";
            }
        }

        [Field("TurnoverLabel")]
        public string TurnoverLabel
        {
            get
            {
                return "不能参与交易/不能卖空";
            }
        }
    }
}
