/*
 * Three upper-case string codes that classify a calendar day as a holiday, a half-day trade or a
 * trade day.
 */
using System;

namespace obmeno.info
{
    public class DayType
    {
        public const String Holiday = "HOLIDAY";

        public const String HalfDayTrade = "HALFDAYTRADE";

        public const String TradeDay = "TRADEDAY";

    }
}
