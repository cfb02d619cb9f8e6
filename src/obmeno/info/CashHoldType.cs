/*
 * A single string constant giving the code for the IPO cash-hold type.
 */
#region Using

#endregion

namespace obmeno.info
{
    public class CashHoldType
    {
        public const string IPO = "IPO";
    }
}
