/*
 * String codes for the kinds of change a process alert can report, such as nominal, trading
 * status, turnover, portfolio and net buy/sell changes.
 */
#region Using


#endregion

namespace obmeno.info
{
    public class ProcessAlertType
    {
        /// <summary>
        /// "ALL" is a code of its own and is not built from the other codes.
        /// </summary>
        public const string All = "ALL";

        public const string NominalChanged = "NOMIN";

        public const string TradingStatusChanged = "STATUS";

        public const string TurnOver = "TURNOVER";

        public const string AccountPortfolioChanged = "PORTFO";

        public const string NetBuySellChanged = "NETBUYSELL";

        public const string ProductClass = "PRODUCTCLASS";

    }
}
