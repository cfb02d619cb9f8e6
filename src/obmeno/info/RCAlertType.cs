#region Using


#endregion

namespace obmeno.info
{
    /// <summary>
    /// Codes are up to 24 characters long; any column that stores them must fit the longest.
    /// </summary>
    public class RCAlertType
    {
        public const string VolatileStock = "VOL_STK";

        public const string NetBuySellCacc = "NET_BUYSELL_CACC";

        public const string NetBuySellComp = "NET_BUYSELL_COMP";

        public const string TradeSuspendResume = "TRADE_SUS_RESUME";

        //Large position in Illiquid stock/derivatives - exceed X% of aggregated turnover
        public const string LargePosIlliquidStockDerivativesTurnover = "HIGH_POS_DEV_ILLQUILD_TO";

        //Large position in Illiquid stock/derivatives - exceed X% of aggregated market price
        public const string LargePosIlliquidStockDerivativesMarketPercent = "HIGH_POS_DEV_ILLQUILD_MP";


    }
}
