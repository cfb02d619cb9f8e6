/*
 * Holds string constants: status names, format style prefixes, and one-letter auto-fill target
 * codes in three classes. The values are plain strings, so callers compare text, and nothing ties
 * a string to the class that declares it.
 */
namespace obmeno.info
{
    using System.Drawing.Drawing2D;

    public class MoveStatus
    {
        public const string Confirmed = "Confirmed";
        public const string Rejected = "Rejected";
        /// <summary>
        /// 	等待审核
        /// </summary>
        public const string Pending = "Pending";
    }

    public class FormatStylePrefix
    {
        /// <summary>
        /// BSFlag and OrderStatus end in a dot while RowNo and ExternalOrder do not, so code that
        /// joins these must not assume a separator.
        /// </summary>
        public const string BSFlag = "BSFlag.";
        public const string OrderStatus = "OrderStatus.";
        public const string RowNo = "RowNo";//List的序号
        public const string ExternalOrder = "ExtOrder";
    }

    public class PFAutoFillTarget
    {
        public const string New = "N";//新主帐号
        public const string LeftTop = "L";//左上角
        public const string All = "A";//所有帐号
        public const string LastFocused = "F";//最后一次选中
        public const string LinkBuySell = "B";//买卖联动
    }

    /// <summary>
    /// These letters keep the same meaning as in PFAutoFillTarget, except that "X" takes the place
    /// of "N".
    /// </summary>
    public class OIAutoFillTarget
    {
        public const string None = "X";//不进行双向显示
        public const string LeftTop = "L";//左上角
        public const string All = "A";//所有帐号
        public const string LastFocused = "F";//最后一次选中
        public const string LinkBuySell = "B";//买卖联动
    }
    /// <summary>
    /// This is the OIAutoFillTarget set without LinkBuySell, so "B" has no name here.
    /// </summary>
    public class PortfolioAutoFillTarget
    {
        public const string None = "X";//不进行双向显示
        public const string LeftTop = "L";//左上角
        public const string All = "A";//所有帐号
        public const string LastFocused = "F";//最后一次选中
    }
}
