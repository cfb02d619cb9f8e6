using System;

namespace obmeno.info
{
    public class FULBTPPActionType
    {
        public const string Unknown = "UNKNOWN";
        public const string Order = "ORDER";
        public const string Deposit = "DEPOSIT";
        public const string Withdraw = "WITHDRAW";
    }

    public class FULBTPPMode
    {
        public const string Consolidated = "CONSOL";
        public const string DALDALIN = "DALDALIN";

        /// <summary>
        /// True only when the account mode's prefix matches the current mode, e.g. "DALDALIN..." with
        /// "DALDALIN".
        /// </summary>
        public static bool isCalculate(string a_cacc_mode, string a_curr_mode)
        {
            if (a_cacc_mode == null) return false;

            return (isDaldalinPP(a_cacc_mode) && a_curr_mode == DALDALIN) || (isConsolPP(a_cacc_mode) && a_curr_mode == Consolidated);
        }

        public static bool isDaldalinPP(string a_cacc_mode)
        {
            if (a_cacc_mode == null) return false;

            // Prefix match, so any mode beginning with "DALDALIN" counts; the comparison is
            // culture-sensitive.
            return a_cacc_mode.StartsWith(DALDALIN);
        }

        public static bool isConsolPP(string a_cacc_mode)
        {
            if (a_cacc_mode == null) return false;

            return a_cacc_mode.StartsWith(Consolidated);
        }
    }
}
