/*
 * Extends UsopPositionResp with underlying-product and contract data. Every member is an
 * auto-property with no logic.
 */
using System;

namespace obmeno.order
{
    [Serializable]
    public class UsopPositionExtResp : UsopPositionResp
    {
        public string underlying_product_id { get; set; }
        public decimal contract_size { get; set; }
        public string position_type { get; set; }
        public decimal underlying_qty { get; set; }
        public string product_sub_type { get; set; }
    }
}
