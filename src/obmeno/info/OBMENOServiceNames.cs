namespace obmeno.info
{
    /// <summary>
    /// The same services under the product's own prefix of names; each points at the MTSServiceNames entry.
    /// </summary>
    public class OBMENOServiceNames
    {
        public const string TradingEngine = MTSServiceNames.TradingEngine;
        public const string CommonCacheService = MTSServiceNames.CommonCacheService;
        public const string OAPIController = MTSServiceNames.OAPIController;
        public const string PNSController = MTSServiceNames.PNSController;
    }
}
