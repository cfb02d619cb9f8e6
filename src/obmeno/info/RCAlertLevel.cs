/*
 * Integer alert levels from 0 to 3. A higher number is a more severe level, so levels can be
 * compared as numbers.
 */
#region Using


#endregion

namespace obmeno.info
{
    public class RCAlertLevel
    {
        public const int Low = 0;

        public const int Medium = 1;

        public const int High = 2;

        public const int Critical = 3;
    }
}
