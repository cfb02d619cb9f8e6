/*
 * Holds a position reference price and two pairs of upper and lower prices, and converts them to
 * and from tagged text such as "[POSUP]12.5". tryParse reads exactly one tag per string and fills
 * only that field, leaving the rest at zero. toInfoString writes every non-zero field and joins
 * them with " | ".
 */
using System;

namespace obmeno.pricefeed
{
    [Serializable]
    public class POSInfo
    {
        /// <summary>
        /// A zero field counts as unset: toInfoString leaves it out, and tryParse leaves every
        /// field but the tagged one at zero.
        /// </summary>
        public decimal posReferencePrice;
        public decimal posUpperPrice;
        public decimal posLowerPrice;
        public decimal posUpperPrice2;
        public decimal posLowerPrice2;

        public POSInfo()
        {
        }

        /// <summary>
        /// Leaves posUpperPrice2 and posLowerPrice2 at zero.
        /// </summary>
        public POSInfo(decimal a_posReferencePrice, decimal a_posUpperPrice, decimal a_posLowerPrice)
        {
            posReferencePrice = a_posReferencePrice;
            posUpperPrice = a_posUpperPrice;
            posLowerPrice = a_posLowerPrice;
        }

        public POSInfo(decimal a_posReferencePrice, decimal a_posUpperPrice, decimal a_posLowerPrice, decimal a_posUpperPrice2, decimal a_posLowerPrice2)
        {
            posReferencePrice = a_posReferencePrice;
            posUpperPrice = a_posUpperPrice;
            posLowerPrice = a_posLowerPrice;
            posUpperPrice2 = a_posUpperPrice2;
            posLowerPrice2 = a_posLowerPrice2;
        }

        public static POSInfo tryParse(string a_str)
        {
            // A null a_str, or text after the tag that Convert.ToDecimal cannot read under the
            // current culture, throws here and is turned into a null result by the catch.
            try
            {
                // No tag is a prefix of another, so the order of these tests does not matter; each
                // Substring skips its own tag's length, e.g. "[POSLP]9.75" gives posLowerPrice
                // 9.75.
                if (a_str.StartsWith("[POS]"))
                    return new POSInfo(Convert.ToDecimal(a_str.Substring(5)), 0, 0);
                else if (a_str.StartsWith("[POSUP]"))
                    return new POSInfo(0, Convert.ToDecimal(a_str.Substring(7)), 0);
                else if (a_str.StartsWith("[POSLP]"))
                    return new POSInfo(0, 0, Convert.ToDecimal(a_str.Substring(7)));
                else if (a_str.StartsWith("[POSUP2]"))
                    return new POSInfo(0, 0, 0, Convert.ToDecimal(a_str.Substring(8)), 0);
                else if (a_str.StartsWith("[POSLP2]"))
                    return new POSInfo(0, 0, 0, 0, Convert.ToDecimal(a_str.Substring(8)));
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        public string toInfoString()
        {
            // Example: reference 10.5 and upper 11 give "[POS]10.5 | [POSUP]11"; all fields zero
            // give an empty string.
            string info_str = "";
            if (posReferencePrice != 0)
                info_str = "[POS]" + posReferencePrice;
            if (posUpperPrice != 0)
                info_str = info_str.Length == 0 ? "[POSUP]" + posUpperPrice : info_str + " | " + "[POSUP]" + posUpperPrice;
            if (posLowerPrice != 0)
                info_str = info_str.Length == 0 ? "[POSLP]" + posLowerPrice : info_str + " | " + "[POSLP]" + posLowerPrice;
            if (posUpperPrice2 != 0)
                info_str = info_str.Length == 0 ? "[POSUP2]" + posUpperPrice2 : info_str + " | " + "[POSUP2]" + posUpperPrice2;
            if (posLowerPrice2 != 0)
                info_str = info_str.Length == 0 ? "[POSLP2]" + posLowerPrice2 : info_str + " | " + "[POSLP2]" + posLowerPrice2;

            // tryParse reads back only a single-part result; on a joined string the text after the
            // first tag is not a number, so it returns null.
            return info_str;
        }
    }
}
