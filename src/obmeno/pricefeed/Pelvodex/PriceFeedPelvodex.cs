using System;

namespace obmeno.pricefeed.Pelvodex
{
	/// <summary>
	/// The compact quantity form of the feed (a multiplier in the top byte, the mantissa in the low
	/// 24 bits), as SInt reads and writes it.
	/// </summary>
	public static class PriceFeedPelvodex
	{
		public static long qtyFromKMB(int a_encoded)
		{
			return SInt.KMBtoqty(a_encoded);
		}

		public static UInt32 qtyToKMB(UInt64 a_quantity)
		{
			return (UInt32)SInt.qtyToKMB((long)a_quantity);
		}
	}
}
