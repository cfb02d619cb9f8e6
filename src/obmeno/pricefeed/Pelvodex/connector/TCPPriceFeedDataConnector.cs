/*
 * Connects a CalnoDorMessageSocketReader to a TCP price feed, using an endpoint from the
 * connection info and credentials from a "user/password" remark. Each received frame is parsed by
 * BinPacketFactoryF into packets. Each packet is dispatched on its first byte ('L', 'Q' or 'M') to
 * one of 16 broadcast channels, which is computed from its second byte and carries the payload as
 * ASCII text. disconnect and forceDisconnect both send an "RLO;user;password" command string to
 * the host.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

using System.ComponentModel;

using lib.core;
using lib.util;

using lib.message;
using obmeno.streaming;
using lib.streaming;
using obmeno.pricefeed.Pelvodex.packetDefinition;

namespace obmeno.pricefeed.Pelvodex.connector
{
	public class TCPPriceFeedDataConnector : DataConnector
	{
        private CalnoDorMessageSocketReader reader;
		private System.ComponentModel.IContainer components;
        private TimerProcess reconnectTimer;
        private EndPoint remoteEP;
        private string remarkStr;
        private string username = "";
        private string password = "";

		public TCPPriceFeedDataConnector(IContainer container)
		{
			InitializeComponent();	//Windows Form Designer support
			container.Add(this);	//Setup the container link
		}//end constructor


		public TCPPriceFeedDataConnector()
		{
			InitializeComponent();	//Windows Form Designer support
		}//end constructor

        /// <summary>
        /// The remark must contain '/': without it, Split('/')[1] throws IndexOutOfRangeException
        /// before the reader is created. Text after a second '/' is ignored.
        /// </summary>
        public override void start(string a_connector_id, string a_connection_info, string a_remark)
		{
			connectorID = a_connector_id;
			debugOut("connecting tcp downlink :: " + a_connection_info + " ...");			
            remarkStr = a_remark.Unescape();
            this.remoteEP = ParseEndPoint(a_connection_info);

            username = remarkStr.Split('/')[0];
            password = remarkStr.Split('/')[1];

            reader = new CalnoDorMessageSocketReader();
            reader.remoteEP = remoteEP;            
            reader.MessageReceived += new CalnoDorMessageSocketReaderEventHandler(reader_MessageReceived);
            reader.SocketDisconnected += new CalnoDorMessageSocketReaderEventHandler(reader_SocketDisconnected);
            reader.debugLog = true;
            reader.connect();
            
        }

        /// <summary>
        /// Sends only the RLO command; the reader and timer stay as they are.
        /// </summary>
        public override void disconnect()
        {
            string l_message = "RLO;" + this.username + ";" + this.password;
            send(l_message);
        }

        public override bool ensureConnected()
        {
            return true;
        }


        /// <summary>
        /// Each parsed packet is rebuilt from its binary form and handled in the order
        /// BinPacketFactoryF returns them.
        /// </summary>
        private void processMessage(byte[] l_data, bool l_retran = false)
        {
            IBinPacketF[] l_packets = BinPacketFactoryF.parseF(l_data);

            foreach (IBinPacketF pkt in l_packets)
            {
                this.processPacket(new BinPacketF(pkt.PacketBinary));
            }
        }

        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();            
            this.reconnectTimer = new lib.util.TimerProcess();
		}


		private void reader_MessageReceived(object sender, CalnoDorMessageSocketReaderEventArgs e)
		{			
            switch(e.subject)
			{
                case CalnoDorMessageSocketReader.SUBJECT__DATA:

                    debugOut("Recv: {0}", e.content.ToString());                    
                    processMessage(e.content);
                break;

                default:
                break;
			}//end switch case
		}//end event reader MessageReceived

        private void processPacket(BinPacketF a_binPacket)
        {
            if (a_binPacket != null)
            {
                // The first byte selects the packet kind; data[1] then chooses the channel.
                switch (a_binPacket.data[0])
                {                    
                    case (byte)'L':
                        // data[1] is a byte, so the sum is never negative and the channel is
                        // always 0 to 15; with data[1] = 1 this gives 62 % 16 = 14, 'Q' gives 92 %
                        // 16 = 12 and 'M' gives 82 % 16 = 2.
                        broadcastMessage((57 + a_binPacket.data[1] + 4) % 16, ASCIIEncoding.ASCII.GetString(a_binPacket.packet));
                    break;

                    case (byte)'Q':
                        broadcastMessage((87 + a_binPacket.data[1] + 4) % 16, ASCIIEncoding.ASCII.GetString(a_binPacket.packet));
                    break;

                    case (byte)'M':
                    // The fields are logged as bytes, so they appear as decimal numbers rather
                    // than characters; argument {0} is not used by the format.
                    debugOut("sector_code:{6}{7}{8}, Market short name:{1}{2},stock code:{3}{4}{5}", a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_SECTOR_CODE1],
                        a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_MKT_SNAME1], a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_MKT_SNAME2],
                        a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_STOCK_CODE1], a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_STOCK_CODE2], a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_STOCK_CODE3],
                        a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_SECTOR_CODE1], a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_SECTOR_CODE2], a_binPacket.data[(int)FeedPacketDefinitionF.T_CODE_SECTOR_CODE3]);
                    broadcastMessage((77 + a_binPacket.data[1] + 4) % 16, ASCIIEncoding.ASCII.GetString(a_binPacket.packet));
                    break;

                    default:
                        debugOut("Type Error:" + a_binPacket.data[0] + ", data1:" + a_binPacket.data[1]); 
                        // Unknown kinds are only logged, first as numbers and then as characters,
                        // and are not broadcast.
                        debugOut("==> Distinct non-data processed @ BinPacket: {0} / {1} "
                                , (char) a_binPacket.data[0]
                                , (char) a_binPacket.data[1]);
                    break;
                }// end switch case
            }// end null pointer check
            else
            {
                debugOut("==> non data packet received in processPacket function.");
            }
        }

        private void reader_SocketDisconnected(object sender, CalnoDorMessageSocketReaderEventArgs e)
		{
            debugOut("EEEEEEEEE OOOOOOOOO FFFFFFFF");
		}//end event reader SocketDisconnected

		private void processServerHandshakeMessage(byte[] a_data)
		{
			
		}//end method processServerHandshakeMessage

		/// <summary>
		/// A failed send is caught, and its log shows only the username part of the command; the
		/// reconnect timer is stopped either way.
		/// </summary>
		public override void forceDisconnect(bool disposing)
		{
            string l_message = "RLO;" + this.username + ";" + this.password;
            try
            {
                send(l_message);
            }
            catch(Exception e)
            {
                debugOut("Send -> {0:S} failed!! --> {1:S}", "RLO;" + this.username, e.ToString());
            }

            if ( reconnectTimer.isStarted )
				reconnectTimer.stop();            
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

            debugOut("==> TCPPriceFeedDataConnector disposed...");            
        }

        /// <summary>
        /// Encoding.ASCII turns any character outside ASCII into '?' before the bytes are sent.
        /// </summary>
        public void sendToHost(string a_command)
        {
            // send command            
            byte[] la_data = ASCIIEncoding.ASCII.GetBytes(a_command);
            sendToHost(la_data);
        }

        public void sendToHost(byte[] a_data)
        {
            // send command            
            send(a_data);
        }
    }
}
