namespace obmeno.info
{
    /// <summary>
    /// Names of the trading server's services, as registered in the client's settings.
    /// </summary>
    public class MTSServiceNames
    {
        public const string TradingEngine = "MTS.TradingEngine";
        public const string OrderFlowManager = "MTS.OrderFlowManager";
        public const string BSSController = "MTS.BSSController";
        public const string CacheService = "MTS.CacheService";
        public const string CommonCacheService = "MTS.CommonCacheService";
        public const string PriceFeed = "MTS.PriceFeed";
        public const string OrderQueueManager = "MTS.OrderQueueManager";
        public const string ClientOrderTradingEngine = "MTS.ClientOrderTradingEngine";
        public const string OAPIController = "MTS.OAPIController";
        public const string OrderRouterController = "MTS.OrderRouterController";
        public const string News = "MTS.News";
        public const string PriceAlert = "MTS.PriceAlert";
        public const string PNSController = "MTS.PNSController";
        public const string NotificationEngine = "MTS.NotificationEngine";
    }
}
