/*
 * String codes for the data type of a scheduled task parameter. Date's value is the mixed-case
 * "Date", so exact comparisons must use that spelling.
 */
#region Using

using System;

#endregion

namespace obmeno.info
{
    public class MTSTaskScheduleParamType
    {
        public const String String = "STRING";

        public const String Decimal = "DECIMAL";

        public const String Date = "Date";

    }
}
