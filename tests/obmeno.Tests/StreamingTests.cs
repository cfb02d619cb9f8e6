using System;
using System.Collections.Generic;
using System.Threading;
using lib.info;
using lib.service;
using lib.streaming;
using obmeno.streaming;
using Xunit;

namespace obmeno.Tests
{
	/// <summary>Service lookup by name and the broadcast path: the stand-in's broadcast centre, the socket connector, the receiver's filter.</summary>
	public class StreamingTests
	{
		[Fact]
		public void unknownServiceNameIsRefused()
		{
			Assert.Throws<ArgumentException>(() => ObjectRepository.getServerService("No.Such.Service"));
		}

		[Fact]
		public void receiverHandsOnOnlyTheMessagesItsFilterTakes()
		{
			IBroadcastCentre l_centre = (IBroadcastCentre)ObjectRepository.getServerService(ServiceNames.BROADCAST);
			SocketConnector l_connector = new SocketConnector();
			l_connector.portNo = ClientInfo.getConnectHost("BROADCAST").servicePort;
			BroadcastReceiver l_receiver = new BroadcastReceiver();
			List<CacheRefreshMessage> l_received = new List<CacheRefreshMessage>();
			AutoResetEvent l_arrived = new AutoResetEvent(false);
			l_receiver.MessageReceived += delegate (object sender, BroadcastReceiverEventArgs e)
			{
				l_received.Add((CacheRefreshMessage)e.data);
				l_arrived.Set();
			};
			l_receiver.socketReceiver = l_connector;
			l_receiver.setFilter(new ProductSPANCacheRefreshFilter());
			Thread.Sleep(300);

			l_centre.sendMsg(new CacheRefreshMessage("DEMO", "PRODUCT", null));
			l_centre.sendMsg(new CacheRefreshMessage("DEMO", "SPAN", null));
			Assert.True(l_arrived.WaitOne(5000));
			Thread.Sleep(300);
			l_connector.Dispose();

			Assert.Single(l_received);
			Assert.Equal("SPAN", l_received[0].cacheType);
		}
	}
}
