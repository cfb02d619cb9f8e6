using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using obmeno.pricefeed.Pelvodex;
using obmeno.pricefeed.Pelvodex.connector;
using obmeno.pricefeed.Pelvodex.packetDefinition;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>The Pelvodex message codec between the project's own feed gateway and client: what its writers encode, its readers read back.</summary>
	public class PelvodexCodecTests
	{
		[Fact]
		public void codecReadsBackWhatItsWritersEncode()
		{
			BChartS l_bars = new BChartS();
			l_bars.addItem(3, new sbyte[] { 10, 12, 9, 11 });
			l_bars.addItem(7, new sbyte[] { 11, 15, -2, 14 });
			BChartS l_barsRead = new BChartS();
			l_barsRead.loadFromByteArray(l_bars.toByte());
			Assert.Equal(new[] { 3, 7 }, l_barsRead.items.Keys);
			Assert.Equal(new sbyte[] { 11, 15, -2, 14 }, l_barsRead.items[7]);

			LChartV l_volumes = new LChartV();
			l_volumes.addItem(1, 500);
			l_volumes.addItem(2, -40);
			LChartV l_volumesRead = new LChartV();
			l_volumesRead.loadFromByteArray(l_volumes.toByte());
			Assert.Equal(-40, l_volumesRead.items[2]);
			Assert.Equal(2, l_volumesRead.count);

			Link l_link = new Link();
			l_link.addItem(4, 9000000000UL);
			l_link.blockPos = 1;
			Link l_linkRead = new Link();
			l_linkRead.loadFromByteArray(l_link.toByte());
			Assert.Equal(9000000000UL, l_linkRead.items[4]);

			SprdTbl l_spreads = new SprdTbl();
			l_spreads.Add(1, 1000, 5);
			l_spreads.Add(1000, 5000, 10);
			SprdTbl l_spreadsRead = new SprdTbl();
			l_spreadsRead.loadFromByteArray(l_spreads.toByte());
			Assert.Equal(10u, l_spreadsRead.items[1000].sprd);
			Assert.Equal(5000, l_spreadsRead.items[1000].upper);

			Assert.Equal(new TimeSpan(9, 30, 0), new TmHMS(new TmHMS(9, 30, 0).toByte()).theTime);
			Assert.Equal(TmHMS.BREAK, new TmHMS(new TmHMS(TmHMS.BREAK).toByte()).theTime);

			OrderBkP l_book = new OrderBkP();
			l_book.putEntry(new OrdBkEntP(1234, 0, 3, 800));
			l_book.putEntry(new OrdBkEntP(1233, 1, 1, 200));
			Assert.Equal(1000UL, l_book.getTotalQty());

			Assert.Equal(typeof(IntContent), MsgConstantsF.typeLookup[MsgConstantsF.FieldTypeMap[MsgConstantsF.TagFieldMap[FIX.MsgTag.PROD_ID]]]);
		}

		[Fact]
		public void compactQuantityOfASmallQuantityReadsBackAsThatQuantity()
		{
			Assert.Equal(500L, PriceFeedPelvodex.qtyFromKMB((int)PriceFeedPelvodex.qtyToKMB(500)));
		}

		[Fact]
		public void binaryMessageReadsBackTheHeaderAndPartsItsWriterEncodes()
		{
			BinMessage l_msg = new BinMessage(100u);
			l_msg.addBodyPart(new MsgBodyPart((ushort)4, (object)7u));
			l_msg.itemCode = 42;
			l_msg.msgType = 1;
			BinMessage l_read = new BinMessage(l_msg.toByte());
			Assert.Equal(42UL, l_read.itemCode);
			Assert.Equal((byte)1, l_read.msgType);
			Assert.Equal(7u, ((UIntContent)l_read.msgBody[0].msgCont).uintData);
			Assert.Equal(l_msg.toByte(), l_read.toByte());

			BinMessage l_merged = new BinMessage(22u);
			l_merged.addBodyPart(new MsgBodyPart((ushort)4, (object)7u));
			l_merged.mergeBodyPart(new List<MsgBodyPart> { new MsgBodyPart((ushort)4, (object)8u) });
			Assert.Equal((short)1, BitConverter.ToInt16(l_merged.toByte(), 11));

			BinMessage l_made = new BinMessage("0005.HK", (byte)2, new MsgBodyPart((ushort)4, (object)9u));
			BinMessage l_madeRead = new BinMessage(l_made.toByte());
			Assert.Equal("0005.HK", l_made.prodID);
			Assert.Equal((byte)2, l_madeRead.msgType);
			Assert.Equal(9u, ((UIntContent)l_madeRead.msgBody[0].msgCont).uintData);
		}

		[Fact]
		public void signedPriceReadsWithItsDecimals()
		{
			Assert.Equal(12.34m, new SInt(12.34m, (byte)2).getDecValue());
			Assert.Equal(-12.34m, new SInt(-1234, (byte)2).getDecValue());
			Assert.Equal(12.34m, new SInt(new byte[] { 0x02, 0x00, 0x04, 0xD2 }).getDecValue());
			Assert.Equal(-1234m, new SInt(new byte[] { 0xFF, 0xFF, 0xFB, 0x2E }).getDecValue());
		}

		[Fact]
		public void breakAndBlankTimesSortAfterOrdinaryTimes()
		{
			TmHMS[] l_times = { new TmHMS(TmHMS.BREAK), new TmHMS(9, 30, 0), new TmHMS(TmHMS.BLANK), new TmHMS(16, 0, 0) };
			Array.Sort(l_times);
			Assert.Equal(new[] { new TimeSpan(9, 30, 0), new TimeSpan(16, 0, 0), TmHMS.BLANK, TmHMS.BREAK }, Array.ConvertAll(l_times, t => t.theTime));
		}

		[Fact]
		public void retransmissionLinkConnectsToItsGatewayAndKeepsItAlive()
		{
			TcpListener l_gateway = new TcpListener(IPAddress.Loopback, 0);
			l_gateway.Start();
			try
			{
				RetransmissionDataConnector l_connector = new RetransmissionDataConnector();
				l_connector.start("re-1", "127.0.0.1:" + ((IPEndPoint)l_gateway.LocalEndpoint).Port, "");
				using (TcpClient l_link = l_gateway.AcceptTcpClient())
				{
					l_connector.sendKeepAlive();
					BinaryReader l_reader = new BinaryReader(l_link.GetStream());
					byte[] l_packet = l_reader.ReadBytes(l_reader.ReadInt32());
					Assert.Equal(PacketDefinition.ST_PKT_HEARTBEAT, new BinPacket(l_packet).packetType);
				}
			}
			finally
			{
				l_gateway.Stop();
			}
		}

		[Fact]
		public void kickOutServerConnectsToItsBackupServerOnStart()
		{
			TcpListener l_backup = new TcpListener(IPAddress.Loopback, 0);
			l_backup.Start();
			try
			{
				KickOutDataConnector l_connector = new KickOutDataConnector();
				l_connector.start("ko-1", "listeningPort=" + ((IPEndPoint)l_backup.LocalEndpoint).Port + ";serverName=127.0.0.1", "");
				Assert.True(l_backup.Server.Poll(5000000, SelectMode.SelectRead));
				using (TcpClient l_link = l_backup.AcceptTcpClient())
				{
					Assert.Empty(l_connector.userSessions);
				}
			}
			finally
			{
				l_backup.Stop();
			}
		}
	}
}
