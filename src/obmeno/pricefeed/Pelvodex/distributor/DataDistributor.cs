/*
 * Base for senders that push market data out over a connection, with virtual start and SendData
 * hooks that are empty here. The event-handler SendData unpacks DataDistributorEventArgs and calls
 * the overload for each non-null payload, so subclasses receive data by overriding those
 * overloads. KickOutDataDistributor sends through a UdpClient and, from startDistributor on, runs
 * a heartbeat timer that sends only when sourceId and serverId are both non-zero.
 * HandshakeDataDistributor passes its overrides on to MCDataDistributor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Text;

using lib.util;

namespace obmeno.pricefeed.Pelvodex.distributor
{
	public partial class DataDistributor
	{
		public DistributionType protocol
		{
			get
			{
				// Stored as int and cast, so a value outside DistributionType still casts without
				// error.
				return (DistributionType)this.DistributorType;
			}
		}

		public string connInfo
		{
			get
			{
				return this.connectionInfo;
			}
		}

		public string portNo
		{
			get
			{
				return this.PortNo.ToString();
			}
		}

		protected int DistributorType;//only for CONN_TYPE_MULTICAST, CONN_TYPE_UDP, CONN_TYPE_TCP
		protected string connectionInfo;
		protected IPAddress localAddress = null;
		protected int PortNo;//only for CONN_TYPE_MULTICAST, CONN_TYPE_UDP, CONN_TYPE_TCP
		protected IPEndPoint endPoint = null;

		public string dataDistributorId;
		public UInt16 sourceId;
		public byte serverId;
		public NameValuePairs remark;

		public DataDistributor()
		{
		}

		protected void debugOut( object a_msg, params object[] a_param )
		{
			StringBuilder sbuilder = new StringBuilder();

			sbuilder.Append(this.GetType().Name+"."+ (new StackTrace()).GetFrame(1).GetMethod().Name + "() - ");

			if ( a_param.Length > 0 )
			{
				sbuilder.AppendFormat(a_msg.ToString(),a_param);
				writeLog(sbuilder.ToString(),this.GetType().Name);
			}
			else
			{
				sbuilder.Append(a_msg.ToString());
				writeLog(sbuilder.ToString(),this.GetType().Name);
			}
		}

		private void init()
		{
		}

		public virtual void start(string a_connector_id, string a_connection_info, string a_remark)
		{
		}

		public virtual void initDistributor(string a_remark)
		{

		}

		public virtual void startDistributor()
		{

		}

		public void SendData(object sender, DataDistributorEventArgs e)
		{
			// The checks are independent: args holding several payloads send each in the order
			// byte[], BinMessage, BinPacket, BinPacketF. The constructors below set only one.
			if (e.msg != null)
			{
				SendData(e.msg);
			}
			if (e.binMsg != null)
			{
				SendData(e.binMsg);
			}
			if (e.binPkt != null)
			{
				SendData(e.binPkt);
			}
			if (e.binPktF != null)
			{
				SendData(e.binPktF);
			}
		}

		public virtual void SendData(byte[] a_bstrm)
		{

		}

		public virtual void SendData(Dictionary<string, BinMessage> a_binMessages)
		{

		}

		public virtual void SendData(BinPacket a_binPacket)
		{
		}

		public virtual void SendData(BinPacketF a_binPacket)
		{
		}

		#region EventArgs
		public class DataDistributorEventArgs : EventArgs
		{
			public byte[] msg;
			public Dictionary<string, BinMessage> binMsg;
			public BinPacket binPkt;
			public BinPacketF binPktF;

			/// <summary>
			/// Each constructor fills one payload field and leaves the others null.
			/// </summary>
			public DataDistributorEventArgs(byte[] a_msg)
			{
				this.msg = a_msg;
			}

			public DataDistributorEventArgs(Dictionary<string, BinMessage> a_msg)
			{
				this.binMsg = a_msg;
			}

			public DataDistributorEventArgs(BinPacket a_msg)
			{
				this.binPkt = a_msg;
			}

			public DataDistributorEventArgs(BinPacketF a_msg)
			{
				this.binPktF = a_msg;
			}
		}
		#endregion

		public IPAddress LocalAddress
		{
			get
			{
				return this.localAddress;
			}
		}
	}


	public class HandshakeDataDistributor : MCDataDistributor
	{
		public HShakeMsg handShakeMsg ;
		private System.Timers.Timer handshakeTimer ;
		private int handshakeInterval ;

		public HandshakeDataDistributor()
		:base()
		{
		}

		public override void start(string a_connector_id, string a_connection_info, string a_remark)
		{
			base.start(a_connector_id, a_connection_info, a_remark);
		}

		/// <summary>
		/// Timer handler that encodes handShakeMsg with toByte and sends it through the byte
		/// overload.
		/// </summary>
		private void sendHandshakeMsg_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// handShakeMsg is sent encoded.
			this.SendData(this.handShakeMsg.toByte());
		}

		public override void SendData(byte[] a_bstrm)
		{
			base.SendData (a_bstrm);
		}

		public override void SendData(Dictionary<string, BinMessage> a_binMessages)
		{
			base.SendData (a_binMessages);
		}

		public override void SendData(BinPacket a_binPacket)
		{
			base.SendData (a_binPacket);
		}
	}

	/// <summary>
	/// Sends kick-out items, raw data and text heartbeats through the UdpClient in client.
	/// </summary>
	public class KickOutDataDistributor : DataDistributor
	{

		protected System.Net.Sockets.UdpClient client;
		private System.Net.IPAddress multicastAddress;
		private string serverName;
		private TimerProcess heartbeatTimer;

		#region constructor

		public KickOutDataDistributor()
			: base()
		{
		}
		#endregion

		#region public method
		public override void start( string a_connector_id, string a_connection_info, string a_remark )
		{
			base.start(a_connector_id, a_connection_info, a_remark);
		}

		public override void startDistributor()
		{
			base.startDistributor();

			// The heartbeat timer is made and started only after the base distributor has started;
			// its interval is read from sourceId and serverId as they stand here.
			this.heartbeatTimer = new TimerProcess(new KODataDisHeartbeatTimer(this));
			this.heartbeatTimer.autoReset = true;
			this.heartbeatTimer.start();	// Heart Beat
		}

		public void SendData( KickOutItem a_koItem )
		{
			#region binary format
			byte[] binStrm = new byte[8];

			// Eight bytes: NextSeqNo in bytes 0 to 3 and TransPoolBaseSeqNo in bytes 4 to 7, each
			// cast to int and written big-endian; NextSeqNo 258 gives 00 00 01 02.
			BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((int)a_koItem.NextSeqNo)).CopyTo(binStrm, 0);
			BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder((int)a_koItem.TransPoolBaseSeqNo)).CopyTo(binStrm, 4);

			this.SendData(binStrm);
			#endregion
		}
		public void SendData(KickOutMessage a_msg)
		{
			// Sends one datagram per kick-out item, in list order.
			for (int i = 0; i < a_msg.kick_out_items.Count; ++i)
			{
				this.SendData(a_msg.kick_out_items[i]);
			}
		}

		public override void SendData(byte[] a_bstrm)
		{
			// Send is given no endpoint, so client must already be connected to its target.
			this.client.Send(a_bstrm, a_bstrm.Length);
		}

		public override void SendData(Dictionary<string, BinMessage> a_binMessages)
		{
			foreach (BinMessage binMessage in a_binMessages.Values)
			{
				// Sends the first binMessage.idx bytes of data, with idx taken as the filled
				// length.
				this.client.Send(binMessage.data, binMessage.idx);
			}
		}

		public override void SendData(BinPacket a_binPacket)
		{
			this.client.Send(a_binPacket.data, a_binPacket.length);
		}
		#endregion

		#region HeartBeatTimer
		/// <summary>
		/// Ties the timer to one distributor; run and getInterval read its ids each time they are
		/// called.
		/// </summary>
		public class KODataDisHeartbeatTimer : ITimerProcess
		{
			private KickOutDataDistributor _dis;
			public KODataDisHeartbeatTimer( KickOutDataDistributor a_dis )
			{
				this._dis = a_dis;
			}
			
			public void run()
			{
				// No heartbeat is sent while either id is still zero.
				if ( this._dis.sourceId == 0 || this._dis.serverId == 0 )
				{
					return;
				}

				this._dis.SendHeartbeat();
			}

			public int getInterval()
			{
				if ( this._dis.sourceId == 65000 || this._dis.serverId == 20)
				{
					return 1000;
				}

				return -1;
			}
		}
		#endregion

		public void SendHeartbeat()
		{
			// Text heartbeat sent as ASCII; serverName S1, sourceId 7 and serverId 3 give S1
			// HeartBeat 7:3.
			string l_hb = this.serverName + " HeartBeat " + this.sourceId  + ":" + this.serverId ;

			this.SendData(System.Text.ASCIIEncoding.ASCII.GetBytes(l_hb));

			this.debugOut("SendHeartbeat() to " + this.connectionInfo + ":" + this.PortNo);
		}
	}
}
