using System;
using obmeno.pricefeed.Pelvodex;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The core: Pelvodex feed's message parts read back what they write.</summary>
	public class CoreTests
	{
		[Fact]
		public void pelvodexMessagePartsReadBackWhatTheyWrite()
		{
			byte[] l_int = new SInt(1234).toByte();
			Assert.Equal(new byte[] { 0, 0, 0x04, 0xD2 }, l_int);
			Assert.Equal(1234, new SInt(l_int).sIntData);

			TmHMS l_written = new TmHMS();
			l_written.SetTime(9, 30, 15);
			TmHMS l_time = new TmHMS(l_written.toByte());
			Assert.Equal(new TimeSpan(9, 30, 15), l_time.getTime());
			Assert.Equal(TmHMS.BREAK, new TmHMS(new byte[] { 0xFF, 0, 0, 0 }).getTime());

			ReTrans l_request = new ReTrans();
			l_request.startSeq = 1001;
			l_request.numMsg = 7;
			ReTrans l_read = new ReTrans(l_request.toByte());
			Assert.Equal(1001u, l_read.startSeq);
			Assert.Equal((ushort)7, l_read.numMsg);
		}
	}
}
