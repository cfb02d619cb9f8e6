using System;
using System.Net;
using System.Net.Sockets;

using System.ComponentModel;

using lib.core;
using lib.util;

using lib.message;
using obmeno.streaming;
using lib.streaming;
using obmeno.pricefeed.Pelvodex.packetDefinition;
using lib.converter;

namespace obmeno.pricefeed.Pelvodex.connector
{
	public class TCPDataConnector : DataConnector
	{
        private DataMessageSocketReader reader;
		private System.ComponentModel.IContainer components;
        private TimerProcess reconnectTimer;
        private EndPoint remoteEP;
        private string remarkStr;

		public TCPDataConnector(IContainer container)
		{
			InitializeComponent();	//Windows Form Designer support
			container.Add(this);	//Setup the container link
		}//end constructor


		public TCPDataConnector()
		{
			InitializeComponent();	//Windows Form Designer support
		}//end constructor


		public override void start(string a_connector_id, string a_connection_info, string a_remark)
		{
			connectorID = a_connector_id;
			debugOut("connecting tcp downlink :: " + a_connection_info + " ..." + " + UUID:" + a_remark);			
            remarkStr = a_remark.Unescape();
            this.remoteEP = ParseEndPoint(a_connection_info);

			reader = new DataMessageSocketReader();
			reader.remoteEP = remoteEP;			
			reader.MessageReceived += new DataMessageSocketReaderEventHandler(reader_MessageReceived);
			reader.SocketDisconnected += new DataMessageSocketReaderEventHandler(reader_SocketDisconnected);
			reader.debugLog = true;
			reader.connect();

        }

        public override bool ensureConnected()
        {
            return true;
        }


        private void processMessage(byte[] l_data, bool l_retran = false)
        {
            IBinPacket[] l_packets = BinPacketFactory.parse(l_data);

            foreach (IBinPacket pkt in l_packets)
            {
#if DEBUG
                debugOut("==> Get message: {0}, type: {1}", pkt, pkt.PacketType);
#endif
                this.processPacket(new BinPacket(pkt.PacketBinary));
            }
        }

        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();            
            this.reconnectTimer = new lib.util.TimerProcess();
		}


		private void reader_MessageReceived(object sender, DataMessageSocketReaderEventArgs e)
		{
			switch(e.subject)
			{
                case DataMessageSocketReader.SUBJECT__DATA:

                    processMessage(e.content);
                break;

                default:
                break;
			}//end switch case
		}//end event reader MessageReceived

        private void processPacket(BinPacket a_binPacket)
        {
            if (a_binPacket != null)
            {
                int l_second = DateTime.Now.TimeOfDay.Seconds;

                switch (a_binPacket.packetType)
                {
                    case PacketDefinition.ST_PKT_HEARTBEAT:
                        broadcastMessage(a_binPacket.packet, (uint)(l_second % numDistributor));
                        message[(uint)(l_second % numDistributor)].Enqueue(a_binPacket.packet);
                        break;

                    case PacketDefinition.ST_PKT_SYS_CTRL:
                    broadcastMessage(a_binPacket.packet, (uint)(l_second % numDistributor));
                    break;

                    case PacketDefinition.PKT_BUY_BACK_PRICE:
                    broadcastMessage(a_binPacket.packet, (uint)(l_second % numDistributor));
                    break;									

                    // Use time distribution for mc connecotor
                    default:
                    broadcastMessage(a_binPacket.packet, (uint)(l_second % numDistributor));
                    break;
                }// end switch case
            }// end null pointer check
            else
            {
                debugOut("==> non data packet received in processPacket function.");
            }
        }

        private void reader_SocketDisconnected(object sender, DataMessageSocketReaderEventArgs e)
		{            
		}//end event reader SocketDisconnected

		private void processServerHandshakeMessage(byte[] a_data)
		{
			
		}//end method processServerHandshakeMessage

		public override void forceDisconnect(bool disposing)
		{
            if ( reconnectTimer.isStarted )
				reconnectTimer.stop();
		}

        public void sendToHost(byte[] a_data)
        {
            // send command
            send(a_data);
        }

		public override void Dispose()
        {
            if (this.reader != null)
            {
                this.reader.close();
                this.reader.Dispose();                               
            }

            if (this.reconnectTimer != null)
            {
                this.reconnectTimer.stop();
                this.reconnectTimer.Dispose();
            }                      

            debugOut("==> TCPDataConnector disposed...");            
        }
    }
}
