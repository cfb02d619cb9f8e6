/*
 * Holds only string constants, grouped by class: price-service modes, API message-type names and a
 * margin-call type code.
 */
namespace obmeno.info
{
    public class USOPPriceServiceMode
    {
        public const string API = "API";
        public const string SELF_HOST = "SelfHost";
    }

    public class USOPApiMsgType
    {
        public const string GetInitMargin = "get_init_margin";
        public const string GetMarketValue = "get_market_value";
        public const string GetProductMaster = "get_product_master";
        /// <summary>
        /// The value "register_product" does not follow the constant's name, unlike
        /// GetProductMaster.
        /// </summary>
        public const string RegisterProductMaster = "register_product";
        public const string GetInitMarginExt = "get_init_margin_ext";
        public const string CalcPositionData = "calc_position_data";
    }

    public class UsopMarginCallType
    {
        /// <summary>
        /// Holds "FBT", not FULBTPPMode.DALDALIN's "DALDALIN".
        /// </summary>
        public const string DALDALIN_TYPE = "FBT";
    }
}
