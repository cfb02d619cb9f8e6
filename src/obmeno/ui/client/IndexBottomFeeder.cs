/*
 * Extends IndexFeeder with a Diff1 text field and its color, plus two fields whose values are
 * fixed strings. A Diff1 change is announced by passing the cached ArgsDiff1 to the base class's
 * args overload of Notify, because the base string switch has no Diff1 case.
 */
namespace obmeno.ui.client
{
    using Dapfor.Net.Data;
    using System.ComponentModel;
    using System.Drawing;

    internal class IndexBottomFeeder : IndexFeeder
    {
        protected static readonly PropertyChangedEventArgs ArgsDiff1;
        public const string FieldDiff1 = "Diff1";
        protected Color _colorDiff1;
        protected string _diff1;
        public const string FieldMoreLabel = "MoreLabel";
        public const string FieldSeparator1 = "Separator1";

        static IndexBottomFeeder()
        {
            ArgsDiff1 = new PropertyChangedEventArgs("Diff1");
        }

        [Field("Diff1")]
        public string Diff1
        {
            get
            {
                return this._diff1;
            }
            set
            {
                if (this._diff1 != value)
                {
                    this._diff1 = value;
                    this.Notify(ArgsDiff1);
                }
            }
        }

        public Color ColorDiff1
        {
            get
            {
                return this._colorDiff1;
            }
            // Unlike the base class's color setters, this one has no equality check, so every
            // assignment raises a Diff1 change, even when the color is the same.
            set
            {
                this._colorDiff1 = value;
                this.Notify(ArgsDiff1);
            }
        }

        [Field("Separator1")]
        public string LeftSeparator1
        {
            get
            {
                return "|";
            }
        }

        [Field("MoreLabel")]
        public string MoreLabel
        {
            get
            {
                return "更多最新行情指数请拨打：000-0000 0000";
            }
        }
    }
}
