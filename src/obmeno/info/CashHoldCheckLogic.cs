/*
 * A single string constant, "AVAIL_PP", used as the code for the available-purchase-power
 * cash-hold check.
 */
#region Using


#endregion

namespace obmeno.info
{
    public class CashHoldCheckLogic
    {
        public const string AvailablePurchasePower = "AVAIL_PP";
    }
}
