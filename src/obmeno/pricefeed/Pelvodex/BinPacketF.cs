using System.Runtime.CompilerServices;

namespace obmeno.pricefeed.Pelvodex
{
	public partial class BinPacketF
	{
		/// <summary>A packet of sequence a_seq from server a_svrID carrying a_msg.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setValues(ushort a_seq, byte a_svrID, BinMessageF a_msg)
		{
			this._msgSeq = a_seq;
			this._serverID = a_svrID;
			addMessage(a_msg);
		}
	}
}
