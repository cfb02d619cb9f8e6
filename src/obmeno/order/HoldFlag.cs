/*
 * Exposes two reassignable static string codes, OnHold as "Y" and Released as "R".
 */
namespace obmeno.order
{
    using System.Runtime.CompilerServices;

    public class HoldFlag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HoldFlag()
        {
        }

        public static string OnHold = "Y";
        public static string Released = "R";
    }
}
