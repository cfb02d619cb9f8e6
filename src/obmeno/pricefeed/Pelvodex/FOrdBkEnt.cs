using System.Runtime.CompilerServices;

namespace obmeno.pricefeed.Pelvodex
{
	public partial class FOrdBkEnt
	{
		/// <summary>Bytes of an encoded entry: the position and the quantity (toByte).</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int getByteLength()
		{
			return sizeof(byte) + sizeof(long);
		}
	}
}
