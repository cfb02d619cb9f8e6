/*
 * Holds four decimal index figures that are read and written as strings. Each setter turns an
 * empty string into "0" and parses it with Decimal.Parse, which throws on non-numeric text. The
 * getters give three decimals, except Dayturn, which is formatted as a whole number and then
 * passed through Misc.commaSeparator.
 */
using System;
using lib.util;

namespace obmeno.ui.mkdata
{
    /// <summary>
    /// Structure to store index data
    /// </summary>
    public class IndexData
    {
        private decimal l_nominal = 0, l_chg = 0, l_chgPcnt = 0, l_dayturn = 0;

        public String Nominal
        {
            get { return l_nominal.ToString("N3"); }
            // For example, "" is stored as 0 and read back as "0.000".
            set { value = (value == "") ? "0" : value; l_nominal = Decimal.Parse(value); }
        }

        public String Chg
        {
            get { return l_chg.ToString("N3"); }
            set { value = (value == "") ? "0" : value; l_chg = Decimal.Parse(value); }
        }

        public String ChgPcnt
        {
            get { return l_chgPcnt.ToString("N3"); }
            set { value = (value == "") ? "0" : value; l_chgPcnt = Decimal.Parse(value); }
        }

        public String Dayturn
        {
            get { return Misc.commaSeparator(l_dayturn.ToString("N0")); }
            set { value = (value == "") ? "0" : value; l_dayturn = Decimal.Parse(value); }
        }
    }
}
