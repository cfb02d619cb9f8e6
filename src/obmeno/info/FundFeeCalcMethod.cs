/*
 * Two upper-case string codes that select the original or the new fund fee calculation.
 */
#region Using


#endregion

namespace obmeno.info
{
    public class FundFeeCalcMethod
    {
        public const string Original = "ORIGINAL";

        public const string New = "NEW";
    }
}
