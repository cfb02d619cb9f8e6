/*
 * Adds long and short usop_im values, both totals and per-unit, to StockPositionResp as decimal
 * auto-properties.
 */
using System;

namespace obmeno.order
{
    [Serializable]
    public class UsopPositionResp : StockPositionResp
    {
        public decimal long_usop_im { get; set; }
        public decimal short_usop_im { get; set; }
        public decimal long_usop_im_unit { get; set; }
        public decimal short_usop_im_unit { get; set; }
    }
}
